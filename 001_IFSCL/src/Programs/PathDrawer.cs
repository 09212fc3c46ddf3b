/*
 * Collects segments, each with a style; the object is active while segments are listed, and
 * HidePaths clears both.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class PathDrawer : MonoBehaviour
	{
		public readonly System.Collections.Generic.List<(Vector3 from, Vector3 to, ReplikaPathStyle style)> paths = new System.Collections.Generic.List<(Vector3, Vector3, ReplikaPathStyle)>();

		/// <summary>
		/// Appends; the segment list grows until HidePaths.
		/// </summary>
		public void DrawPath(Vector3 _from, Vector3 _to, bool _b0 = false, bool _b1 = false, ReplikaPathStyle _style = ReplikaPathStyle.unlockDoorsPath)
		{
			paths.Add((_from, _to, _style));
			gameObject.SetActive(true);
		}

		public void HidePaths()
		{
			paths.Clear();
			gameObject.SetActive(false);
		}
	}
}
