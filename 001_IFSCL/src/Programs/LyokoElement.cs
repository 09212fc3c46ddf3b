/*
 * Tracks which placed element the virtual map follows: starting a follow clears the selection flag
 * of the other elements in the same territory, then selects this one and points the map camera at
 * it, while continuing only re-selects and re-points the camera if it drifted elsewhere.
 */
using System;
using System.Linq;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// Anything placed in a sector: towers, beings, vehicles, named places. The virtual map follows
	/// one element at a time.
	/// </summary>
	public class LyokoElement : MonoBehaviour
	{
		public string nom;
		public string nomTraduit;
		public ElementTypes elementType;
		public Territoire territoire;

		internal bool selected;

		public static void DeselectAll(Territoire _territoire)
		{
			// A null territory clears the flag of every element in the scene.
			foreach (LyokoElement _e in UnityEngine.Object.FindObjectsOfType<LyokoElement>().Where(_e => _territoire == null || _e.territoire == _territoire))
				_e.selected = false;
		}

		public Territoire GetTerritoire()
		{
			return territoire;
		}

		public void SetTerritoire(Territoire _territoire)
		{
			territoire = _territoire;
		}

		public void OnFollowStart()
		{
			DeselectAll(territoire);
			selected = true;
			VmapCam.DoFollow(transform);
		}

		public void OnFollowContinue()
		{
			selected = true;
			// Follow is sent again only when the camera targets something else; other elements
			// keep their selection.
			if (VmapCam.instance != null && VmapCam.instance.rtsCam != null && VmapCam.instance.rtsCam.FollowTarget != transform)
				VmapCam.DoFollow(transform);
		}
	}
}
