using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class PathDrawer : MonoBehaviour
	{
		public void DrawPath(Vector3 _from, Vector3 _to, bool _b0 = false, bool _b1 = false, ReplikaPathStyle _style = ReplikaPathStyle.unlockDoorsPath)
		{
			throw new NotImplementedException("PathDrawer.DrawPath");
		}

		public void HidePaths()
		{
			throw new NotImplementedException("PathDrawer.HidePaths");
		}
	}
}
