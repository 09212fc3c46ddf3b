/*
 * Drives a panel where the player types a code of letters. Keyboard input edits one text that is
 * mirrored into five Text fields, and the field shown depends on the text's length. Enter hands
 * the code to logicAction.OnCallEnter. EndScroll then moves the typed code into a two-row history
 * in textField and clears the input. Each frame, Update decides whether the window must close,
 * based on the linked virtual world and the Skidbladnir state. Opening builds an upper title bar
 * once and writes the world's name into it, and closing clears the input and the history.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

using IFSCL;
using IFSCL.Skid;
using IFSCL.VirtualWorld;
using DG.Tweening;
using TMPro;

namespace IFSCL.Programs
{

	public class FVirtualShellPrefab : FContentPrefab<PrgVirtualShell>
	{

	//Writing
        public Text textField;
        public Text inputField_6;
        public Text inputField_7;
        public Text inputField_8;
        public Text inputField_9;
        public Text inputField_10;
        public bool isAnimatingSizes = false;
        public bool isScrolling = false;
        public bool openScroll = true;
        public Animator animator;

        public Text underscores;
        public List<Image> elementToColor;
        public string lastCodeSubmittedUpper;
        public string lastCodeSubmitted = "";
        public int totalLetters;
        /// <summary>
        /// Only the keys A to Z are typed; digits, space and any other key are ignored by the
        /// letter loop, and k.ToString() gives the enum name, e.g. "A".
        /// </summary>
        readonly KeyCode[] desiredKeys = { KeyCode.A, KeyCode.B, KeyCode.C, KeyCode.D, KeyCode.E, KeyCode.F, KeyCode.G, KeyCode.H, KeyCode.I, KeyCode.J,
            KeyCode.K, KeyCode.L, KeyCode.M, KeyCode.N, KeyCode.O, KeyCode.P, KeyCode.Q, KeyCode.R, KeyCode.S, KeyCode.T, KeyCode.U, KeyCode.V,
                KeyCode.W, KeyCode.X, KeyCode.Y, KeyCode.Z};

//TITLE
		public Color titleColorBase;
        public GameObject upperTitle;
        public Supercalculateur linkedVirtualWorld;
        [FormerlySerializedAs("loosingConnectionBloc")] public GameObject losingConnectionBloc;

        public int listID;
        /// <summary>
        /// Starts with empty input in all five fields and the connection-lost block hidden.
        /// </summary>
        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            SetInputFieldsTxt("");
            losingConnectionBloc.gameObject.SetActive(false);
        }

		public void Update()
		{

            // The auto-close check runs only after scene init has ended, while the window is open
            // and while no saved game is being loaded.
            if (logicAction != null && GameScene.initEnd)
            {
                if (logicAction.IsOpen(true) && !Save.SaveGameManager.isLoadingSavedGameData)
                {
                    CheckAutoClose();
                }
            }


		}

		public void OnKeyboardShortcuts()
		{

			// Delete or Backspace wins over Enter and letters in the same frame. If several
			// letters are pressed in one frame, all of them are appended in alphabetical order.
			if (Input.GetKeyDown(KeyCode.Delete) || Input.GetKeyDown(KeyCode.Backspace))
			{
				RemoveLetter();     //Remove letter

			}
			else if (Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.Return))
			{
				logicAction.OnCallEnter();

			}
			else
			{
				foreach (KeyCode k in desiredKeys)   //Find any letter typed
				{
					if (Input.GetKeyDown(k))
					{
						AddLetter(k.ToString());    //Add letter
					}
				}
			}


			// All five fields hold the same text, so text length alone picks the visible one:
			// field 6 for up to 6 letters, fields 7 to 9 for exactly that length, and field 10 for
			// 10 or more.
			inputField_6.gameObject.SetActive(inputField_6.text.Length <= 6);
			inputField_7.gameObject.SetActive(inputField_7.text.Length == 7);
			inputField_8.gameObject.SetActive(inputField_8.text.Length == 8);
			inputField_9.gameObject.SetActive(inputField_9.text.Length == 9);
			inputField_10.gameObject.SetActive(inputField_10.text.Length >= 10);

            // Writes one space per typed letter, then one "_" per slot still free up to 6, e.g.
            // "AB" gives two spaces and "____". From 6 letters on, no underscores are added, and
            // while isAnimatingSizes only the spaces are written.
            underscores.text = "";
            for (var i = 0; i < inputField_6.text.Length; i++)
            {
                underscores.text += " ";
            }

            if (isAnimatingSizes)
            {
               return;
            }

            for (var i = 6; i > inputField_6.text.Length; i--)
            {
                underscores.text += "_";
            }
		}

		public void SetInputField6Param(TextAnchor alignment)
		{
			inputField_6.alignment = alignment;
		}

		/// <summary>
		/// Keeps the five fields identical and totalLetters equal to their length; AddLetter,
		/// RemoveLetter and EndScroll all edit the input through this method.
		/// </summary>
		public void SetInputFieldsTxt(string txt)
		{
			inputField_6.text = txt;
			inputField_7.text = txt;
			inputField_8.text = txt;
			inputField_9.text = txt;
			inputField_10.text = txt;
			totalLetters = inputField_6.text.Length;

			

		}

		public void RemoveInputFieldUnderscore()
		{
			SetInputFieldsTxt(inputField_6.text.Replace("_",""));
		}

		/// <summary>
		/// Ignored while isScrolling. Because the test is totalLetters &lt; 8, the eighth letter is
		/// still accepted, and a ninth fires the "borderWarn" animator trigger instead of being
		/// added.
		/// </summary>
		public void AddLetter(string _letter)
		{
			if (!isScrolling)
			{
				if (totalLetters < 8)
				{
					SetInputFieldsTxt(inputField_6.text + _letter);
					totalLetters = inputField_6.text.Length;
                       logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.scipioLetterAdd, 1f);
				}
				else
				{
					animator.SetTrigger("borderWarn");
				}
			}

		}

		/// <summary>
		/// On empty input nothing happens and no sound plays; otherwise the last character is
		/// dropped.
		/// </summary>
		public void RemoveLetter()
		{
			if (!isScrolling)
			{
				if (totalLetters > 0)
				{
					SetInputFieldsTxt(inputField_6.text.Remove(inputField_6.text.Length - 1, 1));
					totalLetters = inputField_6.text.Length;
                       logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.scipioLetterRemove, 1f);
				}
			}
		}

		/// <summary>
		/// Never closes a window linked to VarG.scLyoko, and closes at once when no Skidbladnir
		/// exists. When IsMater is false and no delayed close is pending, a lost status shows the
		/// losing-connection block and schedules a close in 12 seconds, and any other status closes
		/// at once. The pending check keeps the delayed close from being stacked again on every
		/// frame. When IsMater is true, the window closes once the guide's supercalculator differs
		/// from this world. It stays open if this world is still the closest world sea and the
		/// guide is in seaLinkVehicle transition or the Skid is aligned.
		/// </summary>
		public void CheckAutoClose()
		{
			if(linkedVirtualWorld == VarG.scLyoko) return;

			if (Skidbladnir.instance == null) { logicAction.CloseWin(false); return; }
			if (!Skidbladnir.instance.IsMater())
			{
				if (logicAction.closeWinDelayCC == null)
				{
					if (Skidbladnir.instance.GetStatus() == VirtualBuildStatus.lost)
					{
						losingConnectionBloc.SetActive(true);
						logicAction.StackDelayedCloseWin(12f);
					}
					else
					{
						logicAction.CloseWin(false);
					}
				}
			}
			else
			{
				if (Skidbladnir.instance.linkedLGuide.GetSuperc() != linkedVirtualWorld)
				{
					if (Skidbladnir.instance.GetGuide().GetClosestWorldSea(false, true) == linkedVirtualWorld)
					{
						if(Skidbladnir.instance.GetGuide().lgTransition == LgTransitions.seaLinkVehicle || Skidbladnir.instance.alignState == SkidAlignState.aligned) { return;}
					}

					logicAction.CloseWin(false);
				}

			}

		}

		public void WheelSoundCalled()
		{
			 logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.scipioWheel, 1f);
		}
		public void EndScipioSoundCalled()
		{
			logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.scipioEnd, 1f);
		}

		public void GenerateTitle()
		{
          


            // Passing true keeps the world position while parenting under the top bar, so scale
            // and offsets are reset just after. The bar then stretches to its anchors with its top
            // edge raised 20 units.
            upperTitle = Instantiate(GameSceneData.instance.virtualShell_UpperBar, logicAction.GetBarreHaute().transform, true);

            upperTitle.gameObject.transform.localScale = Vector3.one;

            upperTitle.GetComponent<RectTransform>().localPosition = new Vector3(0,0,0);
            upperTitle.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            upperTitle.GetComponent<RectTransform>().offsetMax = new Vector2(0, 20);

			// Starts flattened on Y so that OnOpenStarted can grow it to full height.
			upperTitle.transform.DOScaleY(0, 0);
			// History layout: previous code, latest code, a blank row, then two placeholder rows.
			textField.text = lastCodeSubmittedUpper + "\n" + lastCodeSubmitted + "\n\n______\n______";
		}

		public override void OnOpenCall()
        {
			// The title is built only on the first open. Setting openScroll here lets the
			// EndScroll below keep an empty latest code blank instead of writing "______".
			if(upperTitle == null)
            {
				isAnimatingSizes = false;
				GenerateTitle();
				openScroll = true;
			}


            losingConnectionBloc.SetActive(false);

            upperTitle.GetComponentInChildren<TextMeshProUGUI>().DOGlowColor(titleColorBase, 1f);
            // Killing with complete set to true ends the glow tween at once, so the title glow is
            // at titleColorBase.
            upperTitle.GetComponentInChildren<TextMeshProUGUI>().DOKill(true);

            if (linkedVirtualWorld == null)
            {
                MSG.AffCriticalInfo("couldn't find linkedVirtualWorld of vshell " + listID.ToString(), null, true);
                upperTitle.GetComponentInChildren<TextMeshProUGUI>().text = "unknown";
            }
            else if (linkedVirtualWorld.core == null)
            {
                MSG.AffCriticalInfo("couldn't find linkedVirtualWorld.core of vshell " + listID.ToString(), null, true);
                upperTitle.GetComponentInChildren<TextMeshProUGUI>().text = "unknown";
            }
            else
            {
                upperTitle.GetComponentInChildren<TextMeshProUGUI>().text = linkedVirtualWorld.core.nomLoaded.ToUpper();
            }

			// Every open pushes the current input into the history and clears it.
			EndScroll();
        
		}
		public override void OnOpenStarted(bool direct)
        {
            // Kills pending transform tweens without completing them, then grows the title over 1
            // second while its glow pulses white forever; OnCloseFinished stops that loop.
            upperTitle.transform.DOKill(false);
			upperTitle.transform.DOScaleY(1, 1);
			upperTitle.GetComponentInChildren<TextMeshProUGUI>().DOGlowColor(Color.white, 1f).SetLoops(-1, LoopType.Yoyo);
        }
		public override void OnCloseFinished()
        {
            upperTitle.GetComponentInChildren<TextMeshProUGUI>().DOKill(false);

			SetInputFieldsTxt("");
			lastCodeSubmittedUpper = "";
			lastCodeSubmitted = "";
			// Blank history: three empty rows, then the two placeholder rows.
			textField.text = "\n\n\n______\n______";
		
		}

		public void CenterText()
		{
			Debug.Log("CenterText");
			RemoveInputFieldUnderscore();
			underscores.text = "";

			SetInputField6Param(TextAnchor.MiddleCenter);

		}
		/// <summary>
		/// Coroutine that waits 0.3 seconds before continuing the window scale-up.
		/// </summary>
		public IEnumerator WaitMore()
		{
			yield return new WaitForSeconds(0.3f);
          
			logicAction.ScaleUpWindow_CONTINUE();
		}

		public void OnBigAnimDone()
		{
			logicAction.ScaleDownWindow();
			
		}

		public void OnDestroyAnimEnded()
		{
			logicAction.OnDestroyAnimEnded();
		}

		public void OnCenterClick()
		{
			ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.imperioX, false).OnVirtualShellCoreClick(linkedVirtualWorld);
		}

		public void EndConfirm()
		{
			logicAction.EndConfirm();
		}

		/// <summary>
		/// Shifts the history by one row: the latest code moves up and the current input becomes
		/// the latest. For example, history "DEF" with typed "XYZ" shows "DEF" above "XYZ". An
		/// empty input is shown as "______", except on the first scroll after the title is built.
		/// Clearing isScrolling at the end lets AddLetter and RemoveLetter work again.
		/// </summary>
		public void EndScroll()
		{

			lastCodeSubmittedUpper = lastCodeSubmitted;
			lastCodeSubmitted = inputField_6.text;

			if (lastCodeSubmitted == "" && openScroll == false)
			{
				lastCodeSubmitted = "______";
			}
			textField.text = lastCodeSubmittedUpper + "\n" + lastCodeSubmitted + "\n\n______\n______";

			SetInputFieldsTxt("");
			underscores.text = "______";

			SetInputField6Param(TextAnchor.MiddleLeft);
			isScrolling = false;
			openScroll = false;

		}

		public void OnPinkFlash()
		{
			CenterText();
		}
	}

}
