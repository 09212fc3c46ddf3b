/*
 * Drives one skid warrior button. SetLw assigns a warrior and plays the appear or disappear
 * animation, and the end-of-disappear event calls RAZ to clear it. UpdateNavskidStatus sets
 * visibility, interactivity and colors from a navskid's state. A click executes the control
 * program of each navskid whose name appears in this object's name and which is mater.
 */
using UnityEngine;
using DG.Tweening;
using System;
using IFSCL.VirtualWorld;
using IFSCL.Programs;
using UnityEngine.UI;

namespace IFSCL.Skid
{
	public class BtnSkidLw : MonoBehaviour
	{
		public enum LgColor { white = 0, purple = 1, blue = 2 }
		public LgColor currentC;

		public Animator animator;
		public Image lgBody;

		public LyokoGuerrier lgREF;
		public Image constantHighlight;
		public Color32 secondaryColor;
		public bool useSecondaryColor;

		public bool showFeedbackIfLostSignal;
		public GameObject lostSignal;

		public bool redIfAdriftLost;


		#region set LW
		void Start()
		{
			RAZ();
		}

		public void OnEnter()
		{
			if (useSecondaryColor)
				this.GetComponent<Image>().color = secondaryColor;
		}

		/// <summary>
		/// Restores the default dark blue (7, 61, 100), the same value used below for the
		/// non-adrift case.
		/// </summary>
		public void OnExit()
		{
			if (useSecondaryColor)
				this.GetComponent<Image>().color = new Color32(7, 61, 100, 255);
		}

		public void UpdateNavskidStatus(bool isMater, AdriftStatus _status)
		{
			GetComponent<Image>().enabled = isMater;

			if (GetComponentInChildren<Button>())
				GetComponentInChildren<Button>().interactable = isMater;

			// Lost signal outranks replika. A warrior that is both lost in adrift and on replika
			// shows blue, replika alone shows purple, and anything else shows white.
			bool needFeedbackLostSignal = showFeedbackIfLostSignal && _status == AdriftStatus.lostInAdrift;
			bool needFeedbackInReplika = (lgREF != null && lgREF.IsTranslatedOnReplika());

			if (lostSignal != null)
				lostSignal.SetActive(needFeedbackLostSignal);

			SetLgImageColor(needFeedbackLostSignal ? LgColor.blue : (needFeedbackInReplika ? LgColor.purple : LgColor.white));


			if (redIfAdriftLost)
			{
				// Both safe and lost adrift count here, unlike the lost-signal feedback, which
				// takes only lostInAdrift.
				bool isAdriftIssue = _status == AdriftStatus.safeInAdrift || _status == AdriftStatus.lostInAdrift;
				GetComponent<Image>().color = isAdriftIssue ? new Color32(238, 107, 144, 255) : new Color32(7, 61, 100, 255);
			}
		}

		public void SetLgImageColor(LgColor lgColor)
		{
			switch (lgColor)
			{
				case LgColor.white:
					lgBody.GetComponent<Image>().color = Color.white;
					break;
				case LgColor.purple:
					Color _violet;
					ColorUtility.TryParseHtmlString("#FC8BFF", out _violet);
					lgBody.GetComponent<Image>().color = _violet;
					break;
				case LgColor.blue:
					lgBody.GetComponent<Image>().color = new Color32(0, 215, 255, 255);
					break;
			}
			currentC = lgColor;
		}
		#endregion

		public void OnClick()
		{
			TryExecute(VarG.navskidP);
			TryExecute(VarG.navskidR);
			TryExecute(VarG.navskidY);
			TryExecute(VarG.navskidS);
		}

		void TryExecute(Navskid _n)
		{
			Debug.Log("_n.GetNom().ToString() " + _n.GetNom());
			// Matching uses a substring of this GameObject's name, so a name that contains several
			// navskid names executes each matching one that is mater.
			if (name.Contains(_n.GetNom()) && _n.IsMater())
				PrgNavskidControl.GetByNavskid(_n).Execution(true);
		}

		public void HighlightConstantSelection(bool onOff)
		{
			if (constantHighlight)
				constantHighlight.gameObject.SetActive(onOff);
		}

		public void RAZ()
		{
			EvdevoTools.DebugLogList.LogSkTrans(name + " RAZ");
			if (lostSignal)
				lostSignal.SetActive(false);

			// RAZ clears only the visuals and the reference. It leaves the animator state as it
			// is.
			lgBody.sprite = null;
			lgBody.gameObject.SetActive(false);
			lgREF = null;
			if (constantHighlight)
				constantHighlight.gameObject.SetActive(false);
		}


		#region public
		public void Anm_OnDisappearComplete()
		{
			EvdevoTools.DebugLogList.LogSkTrans(name + " Anm ON DISAPPEAR COMPLETE");
			RAZ();
		}

		public void SetLw(LyokoGuerrier _LG = null)
		{
			if (_LG == null)
			{
				EvdevoTools.DebugLogList.LogSkTrans(name + " setLW to NULL");
				// With no warrior, an inactive animator object does nothing. If it is active but
				// not in the hierarchy, the body is hidden at once because the animator cannot
				// play. If a sprite is shown, the disappear animation plays and RAZ clears it
				// later. Otherwise the body is simply hidden.
				if (animator.gameObject.activeSelf)
				{
					if (!animator.gameObject.activeInHierarchy)
					{
						lgBody.gameObject.SetActive(false);
					}
					else if (lgBody.sprite != null)
					{
						animator.Play("btnSkidLwDisappear", -1, 0);
					}
					else
					{
						lgBody.gameObject.SetActive(false);
					}
				}
			}
			else
			{
				EvdevoTools.DebugLogList.LogSkTrans(name + " setLW " + _LG.nomTraduit);
				lgBody.gameObject.SetActive(true);
				if (animator.gameObject.activeInHierarchy) animator.Play("btnSkidLwAppear", -1, 0);

				lgBody.sprite = GameSceneData.GetLwSkidFaceMiniature(_LG.character.ToString(), _LG.lyokoCostume);
			}
			// lgREF changes immediately, even while the disappear animation is still playing, so
			// replika checks already see the new value.
			lgREF = _LG;
		}
		#endregion
	}
}
