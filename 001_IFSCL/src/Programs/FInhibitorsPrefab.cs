/*
 * Plays inhibitor link animations one per call, then object animations one per call, and ends an
 * unlock run once every object has played. Launch resets both indexes and the run type. Each later
 * call to callNextLink or callNextObj advances one step, and does nothing while the window is
 * closed.
 */
using System.Collections.Generic;
using UnityEngine;

namespace IFSCL.Programs
{
    public class FInhibitorsPrefab : FContentPrefab<PrgInhibitors> {
		public List<Animator> groupesObj;
		public List<Animator> groupesLink;
		public GameObject ensemble;
		public int indexCurrentObj = 0;
		public int indexCurrentLink = 0;
		public string animType = "Init";
		/// <summary>
		/// Static, so this flag is shared by every instance.
		/// </summary>
		public static bool alreadyUnlocked = false;

		public void Launch(string a, bool SETalreadyUnlocked = false) {
			indexCurrentObj = 0;
			indexCurrentLink = 0;
			animType = a;
			alreadyUnlocked = SETalreadyUnlocked;
			callNextLink();
		}

		public void callNextLink() {
			if (!logicAction.IsOpen()) return;
			if (indexCurrentLink < groupesLink.Count) {
				if (groupesLink[indexCurrentLink] != null)
					groupesLink[indexCurrentLink].Play("inhibitorLink" + animType);
				indexCurrentLink++;
			} else {
				callNextObj();
			}
		}

		public void callNextObj() {
			if (!logicAction.IsOpen()) return;
			if (indexCurrentObj < groupesObj.Count) {
				if (groupesObj[indexCurrentObj] != null)
					groupesObj[indexCurrentObj].Play("inhibitorObj" + animType);
				indexCurrentObj++;
			}
		}

		public void callEndObj() {
			if (!logicAction.IsOpen()) return;
			// UnlockEnd fires only for an "Unlock" run not flagged as already unlocked, after all
			// objects have played.
			if (!alreadyUnlocked && indexCurrentObj >= groupesObj.Count && animType == "Unlock") {
				logicAction.UnlockEnd();
			}
		}
	}
}
