/*
 * Window content whose callEndAnim closes its window non-directly.
 */
using DG.Tweening;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;

namespace IFSCL.Programs {
    public class FEmergentCodePrefab : FContentPrefab <PrgEmergentCode> {
        public Animator anm;

		public void callEndAnim()
		{
			logicAction.CloseWin(false);

		}
	}
}
