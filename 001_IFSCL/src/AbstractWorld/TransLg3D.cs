using System;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	/// <summary>
	/// The warrior's 3D figure in the transition window: scanned, turning, faded by the frontier.
	/// Its scan clip lasts one second; at its end the transition program is told, as the clip's
	/// event does.
	/// </summary>
	public class TransLg3D : Camera3D_Manager
	{
		public static TransLg3D Instance;
		public Lg3dSwap lg3dSwap;
		public Animator animator;
		public GameObject LGModel;

		internal LyokoGuerrier lg;
		internal bool rotating;
		bool scanEndSent = true;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void Display(LyokoGuerrier _lg)
		{
			lg = _lg;
			lg3dSwap.SetCharacterModel(_lg.character, _lg.GetLyokoCostumeType());
			UpdateMaterials(_lg);
			LGModel.SetActive(true);
		}

		/// <summary>
		/// A warrior on the frontier is shown fading as its data is erased.
		/// </summary>
		public void UpdateMaterials(LyokoGuerrier _lg)
		{
			lg = _lg;
			MeshRenderer _renderer = LGModel.GetComponent<MeshRenderer>();
			if (_renderer == null) return;
			_renderer.material.SetFloat("_DissolveFrontiere", _lg.IsFront() ? _lg.frontiereProfil.progressionEffacement / 100f : 0f);
			_renderer.material.SetFloat("_HealthScan", _lg.IsHealthScan() ? 1f : 0f);
		}

		public void StartRotationNoRewind()
		{
			rotating = true;
			scanEndSent = !animator.GetCurrentAnimatorStateInfo(0).IsName("TransLG_scan");
		}

		void Update()
		{
			if (rotating) LGModel.transform.Rotate(0f, 90f * Time.deltaTime, 0f);
			if (!scanEndSent && animator.GetCurrentAnimatorStateInfo(0).IsName("TransLG_scan") && animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
			{
				scanEndSent = true;
				ProgramsBridge.transitionOnEndAnimScan?.Invoke();
			}
		}
	}
}
