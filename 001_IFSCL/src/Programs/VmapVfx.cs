/*
 * Effects are created as new GameObjects and kept in a static registry. Create sets each one's
 * visibility at once, and CheckAllEffectsVisibility re-applies it to every live effect after the
 * shown sector changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// An effect shown on the virtual map at a place of a sector; it is seen only while that
	/// sector is the one the map shows.
	/// </summary>
	public class VmapVfx : MonoBehaviour
	{
		static readonly List<VmapVfx> effects = new List<VmapVfx>();

		internal FxType fxType;
		internal Territoire territoire;
		internal string colorName;

		public static VmapVfx Create(FxType fxType, Vector3 position, Territoire territoire, int layer, GameObject parent = null, string colorName = "")
		{
			var _go = new GameObject("vfx_" + fxType);
			_go.layer = layer;
			// The parent is the given object, else the sector's transform, else none; true keeps
			// the world position set just after.
			_go.transform.SetParent(parent != null ? parent.transform : territoire != null ? territoire.transform : null, true);
			_go.transform.position = position;
			VmapVfx _fx = _go.AddComponent<VmapVfx>();
			_fx.fxType = fxType;
			_fx.territoire = territoire;
			_fx.colorName = colorName;
			effects.Add(_fx);
			// With no virtual map program the shown sector is null, so only effects without a
			// sector appear.
			_fx.UpdateVisibility(ProgramsF.GetA_SC<PrgVirtualMap>(true)?.displayedTerritoire);
			return _fx;
		}

		public static void CheckAllEffectsVisibility()
		{
			// Destroyed effects compare equal to null in Unity and are dropped before the loop
			// touches them.
			effects.RemoveAll(_fx => _fx == null);
			Territoire _shown = ProgramsF.GetA_SC<PrgVirtualMap>(true)?.displayedTerritoire;
			foreach (VmapVfx _fx in effects) _fx.UpdateVisibility(_shown);
		}

		void UpdateVisibility(Territoire _shown)
		{
			// An effect with no sector is visible on every map view.
			gameObject.SetActive(territoire == null || territoire == _shown);
		}

		public void SetRotation(Quaternion rotation)
		{
			transform.rotation = rotation;
		}
	}
}
