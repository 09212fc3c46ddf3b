/*
 * Shows one warrior frame on the skid transfer screen. SetLw stores a warrior and its body sprite.
 * UpdateFromNavskidStatus switches between the disabled and idle animations. The four Anim methods
 * play fill, disembark or translation animations after checking the transfer program's current
 * mode and selection lists. The isDisabled flag decides which state SetLw restores when a frame is
 * cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using IFSCL.VirtualWorld;
using IFSCL.Programs;
using static IFSCL.Programs.ProgramsF;

namespace IFSCL.Skid
{
	public class SkTransCadre : MonoBehaviour
	{
		public Image lgBody;
		LyokoGuerrier lgRef;
		public bool isDisabled;

		#region LG managment
		public void Start()
		{
			RAZ();
		}

		void RAZ()
		{
			// Clearing goes through SetLw with no warrior, so a new frame starts empty. It plays
			// disabled or idle according to isDisabled, which is false by default.
			SetLw();
		}

		public void UpdateFromNavskidStatus(bool navskidExist_And_Docked)
		{
			isDisabled = !navskidExist_And_Docked;
			if (isDisabled)
				GetComponent<Animator>().Play("EmbarquementCadre_Disabled");
			else
				GetComponent<Animator>().Play("EmbarquementCadre_Idle");
		}

		public void SetLw(LyokoGuerrier _LG = null)
		{
			if (_LG == null)
			{
				lgRef = null;
				lgBody.gameObject.SetActive(false);
				lgBody.sprite = null;
				if (isDisabled)
					GetComponent<Animator>().Play("EmbarquementCadre_Disabled");
				else
					GetComponent<Animator>().Play("EmbarquementCadre_Idle");
			}
			else
			{
				lgRef = _LG;
				// Assigning a warrior only sets the sprite and leaves lgBody hidden; the Anim
				// methods activate it.
				lgBody.sprite = GameSceneData.GetLwBodyMiniature(_LG);
			}
		}
		#endregion

		#region Anims
		public void AnimEmbarquer(bool onlyThoseAlreadyInsideSkid)
		{
			if (lgRef != null)
			{
				// With true, warriors not already in the skid or navskid are skipped.
				if (onlyThoseAlreadyInsideSkid && !lgRef.IsInSkidbladnirOrNavskid(true))
					return;

				// In embark mode only warriors whose guide is on a pod animate. In disembark mode
				// only those in dbqSelection animate. Other modes fall through to the animation.
				if (GetAByOS<PrgSkidTrans>(OSTarget.skid).skidTransMode == SkidTransMode.embarquement && !lgRef.GetGuide(true).skidPodProfile.IsOnAnyPod())
					return;

				if (GetAByOS<PrgSkidTrans>(OSTarget.skid).skidTransMode == SkidTransMode.debarquement && !GetAByOS<PrgSkidTrans>(OSTarget.skid).dbqSelection.Contains(lgRef))
					return;

				lgBody.gameObject.SetActive(true);
				// Normalized time 1 jumps the fill to its end for warriors already aboard, while 0
				// plays the whole fill for the others.
				if (lgRef.IsInSkidbladnirOrNavskid())
					GetComponent<Animator>().Play("EmbarquementCadre_Fill", -1, 1);
				else
					GetComponent<Animator>().Play("EmbarquementCadre_Fill", -1, 0);
			}
		}

		public void AnimDetranslater(bool onlyThoseAlreadyInsideSkid)
		{
			if (lgRef != null)
			{
				if (onlyThoseAlreadyInsideSkid && !lgRef.IsInSkidbladnirOrNavskid(true))
					return;

				if (GetAByOS<PrgSkidTrans>(OSTarget.skid).skidTransMode == SkidTransMode.detranslation && !lgRef.IsTranslatedOnReplika())
					return;

				if (GetAByOS<PrgSkidTrans>(OSTarget.skid).skidTransMode == SkidTransMode.translation && !GetAByOS<PrgSkidTrans>(OSTarget.skid).tslSelection.Contains(lgRef))
					return;

				lgBody.gameObject.SetActive(true);
				if (lgRef.IsInSkidbladnirOrNavskid())
					GetComponent<Animator>().Play("EmbarquementCadre_Fill", -1, 1);
				else
					GetComponent<Animator>().Play("EmbarquementCadre_Fill", -1, 0);
			}
		}

		public void AnimDebarquer()
		{
			if (lgRef != null)
			{
				if (GetAByOS<PrgSkidTrans>(OSTarget.skid).skidTransMode == SkidTransMode.embarquement && !lgRef.GetGuide(true).skidPodProfile.IsOnAnyPod())
					return;

				if (GetAByOS<PrgSkidTrans>(OSTarget.skid).skidTransMode == SkidTransMode.debarquement && !GetAByOS<PrgSkidTrans>(OSTarget.skid).dbqSelection.Contains(lgRef))
					return;

				lgBody.gameObject.SetActive(true);
				// This reverses the fill case: warriors aboard play the disembark from its start,
				// and the others jump to its end.
				if (lgRef.IsInSkidbladnirOrNavskid())
					GetComponent<Animator>().Play("EmbarquementCadre_Debarquement", -1, 0);
				else
					GetComponent<Animator>().Play("EmbarquementCadre_Debarquement", -1, 1);
			}
		}

		public void AnimTranslater()
		{
			if (lgRef != null)
			{
				// Unlike AnimDetranslater, detranslation here checks the guide's pod rather than
				// replika.
				if (GetAByOS<PrgSkidTrans>(OSTarget.skid).skidTransMode == SkidTransMode.detranslation && !lgRef.GetGuide(true).skidPodProfile.IsOnAnyPod())
					return;

				if (GetAByOS<PrgSkidTrans>(OSTarget.skid).skidTransMode == SkidTransMode.translation && !GetAByOS<PrgSkidTrans>(OSTarget.skid).tslSelection.Contains(lgRef))
					return;
				lgBody.gameObject.SetActive(true);
				if (lgRef.IsInSkidbladnirOrNavskid())
					GetComponent<Animator>().Play("EmbarquementCadre_Translation", -1, 0);
				else
					GetComponent<Animator>().Play("EmbarquementCadre_Translation", -1, 1);
			}
		}
		#endregion
	}
}
