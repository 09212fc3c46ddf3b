/*
 * Animates a grid of encrypted cases for a decryption program. CallAppear resets every case, zooms
 * and fades the grid in, shuffles the cases, and starts StartAppear to reveal them one at a time
 * in random order. Once all cases have appeared, Update compares decryptageTaux with each case's
 * place in the shuffled list. It moves cases to unlocking and then to unlocked, and each change
 * plays once with its sound.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using IFSCL.AbstractWorld;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;

namespace IFSCL.Programs
{
    public class FJournalDecryptPrefab : FContentPrefab<PrgJournalDecrypt> {
		public GameObject ensemble;
		public List<Animator> caseDecryptList = new List<Animator>();
		[HideInInspector]
		public List<Animator> caseDecryptListToActivate = new List<Animator>();
		[HideInInspector]
		public List<Animator> caseDecryptListToUnlock = new List<Animator>();
		[HideInInspector]
		public List<Animator> caseDecryptListToUnlocking = new List<Animator>();
		public float decryptageTaux = 0f;
		/// <summary>
		/// Threshold step per case; Update resets it to 2.83 every frame.
		/// </summary>
		public float eachC = 2.8f;
		private Coroutine appearCC;
		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);

			// Only cases active in the hierarchy are reset here; CallAppear resets all of them.
			foreach (Animator anim in caseDecryptList)
			{
				if(anim.gameObject.activeInHierarchy)
					anim.Play("decryptCase_Init");
			}
		}

		public void CallAppear() {
			if (appearCC != null) StopCoroutine(appearCC);
			caseDecryptListToActivate.Clear();
			caseDecryptListToUnlock.Clear();
			caseDecryptListToUnlocking.Clear();
			foreach (Animator A in caseDecryptList) {
				A.Play("decryptCase_Init");
			}

			ensemble.transform.localScale = Vector3.one * 2;
			ensemble.GetComponent<CanvasGroup>().alpha = 0;

			ensemble.transform.DOScale(Vector3.one, 4);
			ensemble.GetComponent<CanvasGroup>().DOFade(1, 3.5f);

			// Fisher–Yates shuffle: position i swaps with a random position from i to the end, so
			// the unlock order changes on each appear.
			for (int i = 0; i < caseDecryptList.Count; i++)
			{
				Animator temp = caseDecryptList[i];
				int randomIndex = Random.Range(i, caseDecryptList.Count);
				caseDecryptList[i] = caseDecryptList[randomIndex];
				caseDecryptList[randomIndex] = temp;
			}
			foreach (Animator A in caseDecryptList) {
				caseDecryptListToActivate.Add(A);
				caseDecryptListToUnlock.Add(A);
				caseDecryptListToUnlocking.Add(A);
			}
			appearCC = StartCoroutine(StartAppear());
		}

		/// <summary>
		/// Restarts the appear sequence, but only while the window is open.
		/// </summary>
		public void OnStopDecryptage() {
			if (appearCC != null) StopCoroutine(appearCC);
			if (logicAction.IsOpen())
				CallAppear();
		}

		/// <summary>
		/// Reveals one random remaining case per step, 0.1 s apart when IsOpen(true) holds and 0.4
		/// s apart otherwise, and stops if the window closes.
		/// </summary>
		public IEnumerator StartAppear() {
			yield return new WaitForFixedUpdate();
			while (caseDecryptListToActivate.Count > 0 && logicAction.IsOpen()) {
				int randomInt = Random.Range(0, caseDecryptListToActivate.Count);
				caseDecryptListToActivate[randomInt].Play("decryptCase_Appear", -1, 0);
				caseDecryptListToActivate.RemoveAt(randomInt);
				if (logicAction.IsOpen(true))
					yield return new WaitForSeconds(0.1f);
				else
					yield return new WaitForSeconds(0.4f);
			}
		}

		private void Update() {
			if (VarG.modePause || RAZ.isRestarting) return;

			eachC = 2.83f;

			// Case k in shuffled order unlocks when k times eachC is below decryptageTaux, and
			// shows unlocking when that product is at most twice the rate. With decryptageTaux at
			// 10, cases 0 to 3 (up to 8.49) unlock and cases 4 to 7 (11.32 to 19.81) show
			// unlocking. Removing a case from its list keeps its animation and sound from
			// replaying.
			if (caseDecryptListToActivate.Count == 0 && caseDecryptListToUnlocking.Count != 0) {
				float caseListNumberInHierarchy = 0;

				foreach (Animator A in caseDecryptList) {
					if (caseListNumberInHierarchy*eachC < decryptageTaux) {
						if (caseDecryptListToUnlock.Contains(A)) {
							A.Play("decryptCase_Unlocked");
							
							PlayOneShot(Singleton<IFSCL.BanqueSonore>.Instance.data.sonjournalFranzDecrypt_unlockCadenas);
		
							caseDecryptListToUnlock.Remove(A);
						}
					}
					else if (caseListNumberInHierarchy*eachC <= (float)decryptageTaux*2) {
						if (caseDecryptListToUnlocking.Contains(A)) {
							PlayOneShot(Singleton<IFSCL.BanqueSonore>.Instance.data.sonjournalFranzDecrypt_unlockCadenas2);
							A.Play("decryptCase_Unlocking");
			
							caseDecryptListToUnlocking.Remove(A);
						}
					}

					caseListNumberInHierarchy++;
				}
			}
		}
	}
}
