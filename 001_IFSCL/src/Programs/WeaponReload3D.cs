using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The 3D view of the weapon reload: the warrior shown and the action points still to give.
	/// </summary>
	public class WeaponReload3D : MonoBehaviour
	{
		public static WeaponReload3D Instance;

		public int apLeftToGive;

		internal bool shown;
		internal CharacterBase character;

		private void Awake()
		{
			Instance = this;
		}

		public void Show(bool direct)
		{
			shown = true;
		}

		public void Hide(bool direct)
		{
			shown = false;
		}

		/// <summary>
		/// A new warrior to reload: the points to give start again from what its weapon lacks.
		/// </summary>
		public void SwapLw(CharacterBase character)
		{
			this.character = character;
			LyokoGuerrier _lg = LyokoGuerrier.GetByCharacter(character);
			apLeftToGive = _lg != null && _lg.IsVirt() ? Math.Max(0, VirtualWorld.BattleProfile.maxAP - _lg.GetGuide().battleProfile.AP) : 0;
		}
	}
}
