using DG.Tweening;
using UnityEngine;
using IFSCL;
using UnityEngine.UI;
using TMPro;
using Random = UnityEngine.Random;
using System;
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;

namespace IFSCL.Programs {
	public class PrgEmergentCode : ProgramsF<FEmergentCodePrefab> {

		/// <summary>
		/// Brings an open PrgFenleren window to the front when this alert opens.
		/// </summary>
		public override void OnOpenCall() {
			if (PrgFenleren.GetA_SC<PrgFenleren>().IsOpen())
				PrgFenleren.GetA_SC<PrgFenleren>().PushFront();
		}

		public override void OnOpenStarted(bool direct) {
			graph.anm.Play("emergentCodeAnm");
		}

		/// <summary>
		/// Sound waits until opening finishes, after the animation started in OnOpenStarted.
		/// </summary>
		public override void OnOpenFinished(bool direct) {
			PlayOneShot(Singleton<BanqueSonore>.Instance.data.corruptedCode);
		}

	}
}
