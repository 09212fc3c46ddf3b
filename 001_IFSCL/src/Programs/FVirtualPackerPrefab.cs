/*
 * Drives the window of a virtual-pack program through three display modes: a locked shell with
 * shuffled decrypt cases (unlock), readable content that scrolls between branches (viewer), and a
 * slide-over panel where the current branch is extracted (extraction). LoadPack is the main entry
 * point. It stores the pack, picks unlock or viewer mode from the cyphered flag, feeds the history
 * box and wheel, and shows branch 0. Scrolling runs in two DOTween phases: an out tween that dims
 * the content and switches the branch, then an in tween from the opposite edge back to
 * scrollYPosBase. ExtractPack runs a chain of checks and then gives CompleteVPackExtraction and
 * CancelVPackExtraction to the extractor as callbacks. The shared state is loadedPack, mode,
 * transitioning and historyBox.currentBranch, and most methods index loadedPack.dataSlices with
 * that branch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using IFSCL.Programs.VPack;
using IFSCL.RealWorld.Inventory;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;
using JetBrains.Annotations;
using TMPro;

namespace IFSCL.Programs
{
	/// <summary>
	/// Window content for PrgVirtualPacker; mode, loadedPack and transitioning together decide
	/// which user input is honoured.
	/// </summary>
	public class FVirtualPackerPrefab : FContentPrefab<PrgVirtualPacker>
	{
		[Header("Pack")] 
		public float scrollYPosBase = 1;
		public Animator animator;
		public Animator emergentAnimCode2;

		public VPackWheel wheel;
		public HistoryBox historyBox;
		public VPackFile loadedPack;
		public RectTransform scrollingContent;
		public CanvasGroup scrollingContentCG;
		public VPackExtractor extractor;

		[Header("Texts")] 
		public TextMeshProUGUI contentNameTXT;
		public TextMeshProUGUI stateTXT;
		public TextMeshProUGUI vpackNameTXT;

		[Header("Audio")] 
		public AudioClip sfxOpenExtractor;
		public AudioClip sfxSlideMode;
		public AudioClip sfxOpenVPacker;
		public AudioClip sfxLoadPack;
		public AudioClip sfxWheelTurnPositive;
		public AudioClip sfxWheelTurnNegative;
		public AudioClip sfxExtractionCancelled;
		public AudioClip sfxExtractionCompleted;
		public AudioSource AS_ExtractionLoop;

		[Header("Mode")]
		public RectTransform maskLowerBar;
		/// <summary>
		/// Starts as unlock; in this class only the three SetMode_ methods assign it.
		/// </summary>
		public VPackMode mode = VPackMode.unlock;
		/// <summary>
		/// Duration in seconds of each scroll phase, so an out phase plus an in phase takes about
		/// 0.4 s.
		/// </summary>
		private static readonly float scrollSpeed = 0.2f;
		/// <summary>
		/// Edge positions: ScrollDownOut slides content to scrollYPosDown and ScrollDownIn restarts
		/// it at scrollYPosUp, so content leaves one edge and re-enters from the other.
		/// </summary>
		public float scrollYPosDown = 0;
		public float scrollYPosUp = 0;
		/// <summary>
		/// Packs two X anchors: x is for scrollingContent and y is for maskLowerBar.
		/// xPos_extraction uses the same layout.
		/// </summary>
		public Vector2 xPos_viewer;
		public Vector2 xPos_extraction;

		/// <summary>
		/// True while a mode slide tween is running; ExtractPack and ShowLevelDrawer do nothing
		/// while it is set.
		/// </summary>
		public bool transitioning;

		[UsedImplicitly] public bool isExtracting
		{
			get
			{
				return extractor.isExtracting;
			}
		}

		public CanvasGroup levelDrawerCG;

		/// <summary>
		/// Set by OnInitialize and invoked with ?. so each may be left null.
		/// </summary>
		[FoldoutGroup("reminder")]
		public Action linkOnExtractStarted;
		[FoldoutGroup("reminder")]
		public Action linkOnExtractStopped;
		[FoldoutGroup("reminder")]
		public Action linkOnExtractCompleted;

		/// <summary>
		/// Clears the texts and picks unlock mode when there is no pack or its file ref is
		/// cyphered, otherwise viewer. The wheel sound handlers are assigned rather than added, so
		/// reopening does not stack them.
		/// </summary>
		public override void OnOpenCall()
		{
			AS_ExtractionLoop.Stop();
			
			contentNameTXT.text = "";
			vpackNameTXT.text = "";
			stateTXT.text = "";
			
			///default configuration
			if (this.loadedPack == null || this.loadedPack.GetFileRef().isCyphered)
			{
				SetMode_Unlock();
			}
			else
			{
				SetMode_Viewer();
			}
			this.wheel.SetupPackEmpty();
			this.historyBox.Init();
			
			this.wheel.OnWheelTurnPositive = () =>
			{
				logicAction.PlayOneShot(sfxWheelTurnPositive);
			};
			this.wheel.OnWheelTurnNegative = () =>
			{
				logicAction.PlayOneShot(sfxWheelTurnNegative);
			};
			
			// With no pack this hides the file highlight; with a pack, dataSlices must contain
			// index 0.
			this.SelectSlice(0, true);
			
			///make drawn transparent
			levelDrawerCG.alpha = 0;
			levelDrawerCG.interactable = false;
		}
		
		/// <summary>
		/// Clearing loadedPack here means the next open starts in unlock mode with empty cases.
		/// </summary>
		public override void OnCloseFinished()
		{
			AS_ExtractionLoop.Stop();
			
			if(extractor.isExtracting)
			{
				CancelExtraction();//make sure no extraction is lost
			}
			this.scrollingContentCG.alpha = 0;
			levelDrawerCG.interactable = false;
			this.loadedPack = null;
		}
		
		/// <summary>
		/// A direct open plays the open animation at normalized time 1, its end state, while a
		/// normal open plays it from 0.
		/// </summary>
		public override void OnOpenStarted(bool direct)
		{
			extractor.Hide(direct);
			logicAction.PlayOneShot(sfxOpenVPacker);

			if(direct)
			{
				if(this.loadedPack == null || this.loadedPack.GetFileRef().isCyphered)
				{
					this.ShowAsUnlock(true);
				}
				else
				{
					this.animator.Play("VPackOpenAsViewer", -1, 1);
				}
			}
			else
			{
				if(this.loadedPack == null || this.loadedPack.GetFileRef().isCyphered)
				{
					this.ShowAsUnlock(false);
				}
				else
				{
					this.animator.Play("VPackOpenAsViewer", -1, 0);
				}
			}

			historyBox.OnPrefabOpenStarted();
		}
		
		/// <summary>
		/// Cases still waiting to appear during a non-direct unlock reveal; the coroutine in
		/// ShowAsUnlock drains it.
		/// </summary>
		public List<Animator> caseDecryptListToActivate = new List<Animator>();
		/// <summary>
		/// All decrypt cases; ShowAsUnlock reshuffles the order each time, and Unlocking walks this
		/// order.
		/// </summary>
		public List<Animator> caseDecryptList = new List<Animator>();
		/// <summary>
		/// mainPivot Y used in unlock mode; SetMode_Extraction puts it back to 0.
		/// </summary>
		public float pivotUnlockPosY = -320;
		
		/// <summary>
		/// Shows the locked shell with the lock image full, then either snaps every case to its
		/// appear state or reveals the cases one by one in random order.
		/// </summary>
		public void ShowAsUnlock(bool direct)
		{
			this.caseDecryptListToActivate.Clear();

			lockObj.gameObject.SetActive(true);
			lockObj.fillAmount = 1;
			
			//mix it !
			for (int i=0; i<caseDecryptList.Count; i++) {
				Animator temp = caseDecryptList[i];
				int randomIndex = UnityEngine.Random.Range(i, caseDecryptList.Count);
				caseDecryptList[i] = caseDecryptList[randomIndex];
				caseDecryptList[randomIndex] = temp;
			}

			if(direct)
			{
				this.animator.Play("VPackOpenAsUnlock", -1, 1);
				
				// Without a pack the cases use the empty appearance; with a cyphered pack they use
				// the normal one.
				if(this.loadedPack == null)
				{
					foreach(Animator anim in caseDecryptList)
					{
						anim.Play("decryptCase_AppearEmpty", -1, 1);
					}
				}
				else
				{
					foreach(Animator anim in caseDecryptList)
					{
						anim.Play("decryptCase_Appear", -1, 1);
					}
				}
			}
			else
			{
				// Non-direct path: queue every case, reset it to its init state, then reveal the
				// cases from a coroutine.
				foreach(Animator anim in caseDecryptList)
				{
					this.caseDecryptListToActivate.Add(anim);
				}

				this.animator.Play("VPackOpenAsUnlock", -1, 0);
				
				foreach(Animator anim in caseDecryptList)
				{
					anim.Play("decryptCase_Init");
				}

				StartCoroutine(cne());

				IEnumerator cne()
				{
					// Waits one fixed update before the first reveal.
					yield return new WaitForFixedUpdate();
					// Stops early if IsOpen(false) turns false, and any unrevealed cases stay in
					// their init state.
					while (this.caseDecryptListToActivate.Count > 0 && logicAction.IsOpen(false))
					{
						// Drawing a random index and removing it reveals each case exactly once.
						// The delay is 0.1 s when IsOpen(true) holds and 0.4 s otherwise, so 12
						// cases take about 1.2 s or 4.8 s.
						var id = UnityEngine.Random.Range(0, this.caseDecryptListToActivate.Count);
						this.caseDecryptListToActivate[id].Play(this.loadedPack == null ? "decryptCase_AppearEmpty" : "decryptCase_Appear", -1, 0);

						this.caseDecryptListToActivate.RemoveAt(id);

						if (logicAction.IsOpen(true))
						{
							yield return new WaitForSeconds(0.1f);
						}
						else
						{
							yield return new WaitForSeconds(0.4f);
						}
					}
				}
			}
			
		}

		[UsedImplicitly]
		public void ScrollUp()
		{
			// Public entry points check the pack first because SetContentByScroll indexes
			// loadedPack.dataSlices.
			if(this.loadedPack == null) return; //redondance safety
			this.ScrollUpOut();
		}

		[UsedImplicitly]
		public void ScrollDown()
		{
			if(this.loadedPack == null) return; //redondance safety
			this.ScrollDownOut();
		}

		/// <summary>
		/// Only works in viewer mode. It switches to the previous branch right away, then slides
		/// the dimmed content to scrollYPosUp. On completion, ScrollUpIn brings it back in from
		/// scrollYPosDown.
		/// </summary>
		private void ScrollUpOut()
		{
			if(mode != VPackMode.viewer)
			{
				return;
			}

			this.SetContentByScroll(this.historyBox.SetPrevBranch());
			scrollingContent.DOAnchorPosY(this.scrollYPosUp, scrollSpeed).SetEase(Ease.OutQuad).OnComplete(() => this.SetContentByScroll_Complete(false));
		}

		private void ScrollDownOut()
		{
			if (mode != VPackMode.viewer)
			{
				return;
			}

			this.SetContentByScroll(this.historyBox.SetNextBranch());
			scrollingContent.DOAnchorPosY(this.scrollYPosDown, scrollSpeed).SetEase(Ease.OutQuad).OnComplete(() => this.SetContentByScroll_Complete(true));
		}

		/// <summary>
		/// Out phase of a scroll: dims content to 0.1 alpha, updates the history box, shows the
		/// slice type's name and animates the selection. newBranch must be a valid index into
		/// dataSlices.
		/// </summary>
		public void SetContentByScroll(int newBranch)
		{
			scrollingContentCG.DOFade(0.1f, scrollSpeed);
			
			historyBox.SetBranch(newBranch);
			contentNameTXT.text = loadedPack.dataSlices[newBranch].codeblockType.ToString();
			
			SelectSlice(newBranch, false);
		}

		public RectTransform mainPivot;
		
		public GameObject[] filesArray;
		public GameObject selectedFileHL;
		public GameObject selectedFileHL_Outline;

		private Coroutine selectionFileLoopCC;

		/// <summary>
		/// Moves the selection highlight onto filesArray[id] and reparents it there; id -1 hides it
		/// and parks it on filesArray[0], so the array must not be empty. An inactive object takes
		/// the immediate path because Unity cannot start a coroutine on an inactive GameObject.
		/// </summary>
		public void SelectFile(int id, bool direct)
		{
			this.selectedFileHL_Outline.SetActive(false);
			
			if (direct || id == -1 || !this.gameObject.activeSelf)
			{
				///show
				if (id == -1)
				{
					selectedFileHL.gameObject.SetActive(false);
					selectedFileHL.gameObject.transform.position = filesArray[0].transform.position;
					selectedFileHL.gameObject.transform.SetParent(filesArray[0].transform);
				}
				else
				{
					selectedFileHL.gameObject.SetActive(true);
					selectedFileHL.gameObject.transform.position = filesArray[id].transform.position;
					selectedFileHL.gameObject.transform.SetParent(filesArray[id].transform);

					this.selectedFileHL_Outline.SetActive(true);
				}
			}
			else
			{
				// Stops any earlier shuffle so two coroutines never fight over the highlight.
				if (selectionFileLoopCC != null) StopCoroutine(selectionFileLoopCC);
				selectionFileLoopCC = StartCoroutine(cne());
				
				IEnumerator cne()
				{
					
					///hide and show associated file location
					this.selectedFileHL.gameObject.SetActive(false);
					// Hidden for 0.3 s, then 13 hops of 0.04 s, so the highlight settles on the
					// target about 0.82 s after the call.
					yield return new WaitForSeconds(0.3f);
					this.selectedFileHL.gameObject.SetActive(true);

					///quick anim report to new location
					for (int i = 13; i > 0; i--)
					{
						// Each hop reparents the highlight to an element returned by
						// filesArray.RandomItem(); only the final jump uses id.
						GameObject os = filesArray.RandomItem();
						selectedFileHL.gameObject.transform.position = os.transform.position;
						selectedFileHL.gameObject.transform.SetParent(os.transform);

						yield return new WaitForSeconds(0.04f);
					}

					///final jump
					selectedFileHL.gameObject.transform.position = filesArray[id].transform.position;
					selectedFileHL.gameObject.transform.SetParent(this.filesArray[id].transform);
					
					this.selectedFileHL_Outline.SetActive(true);
				}
			}
		}

		/// <summary>
		/// fromDown is true when called from ScrollDownOut, so each out phase is paired with its
		/// matching in phase.
		/// </summary>
		public void SetContentByScroll_Complete(bool fromDown)
		{
			if(fromDown)
			{
				ScrollDownIn();
			}
			else
			{
				ScrollUpIn();
			}
		}

		/// <summary>
		/// Like SetContentByScroll but without the out phase: the selection snaps and only the in
		/// phase animates. LoadPack uses it to show branch 0.
		/// </summary>
		public void SetContentDirect(int newBranch, bool fromDown)
		{
			historyBox.SetBranch(newBranch);
			contentNameTXT.text = loadedPack.dataSlices[newBranch].codeblockType.ToString();
			
			SelectSlice(newBranch, true);
			
			if(fromDown)
			{
				ScrollDownIn();
			}
			else
			{
				ScrollUpIn();
			}
		}

		/// <summary>
		/// DOKill(true) completes pending fade and move tweens before the alpha and position are
		/// reset. Content then fades in from scrollYPosDown to scrollYPosBase, and the emergent
		/// animation restarts at half its cycle.
		/// </summary>
		private void ScrollUpIn()
		{
			///scroll start, yeah it's reversed
			this.scrollingContentCG.DOKill(true);
			this.scrollingContent.DOKill(true);
			this.scrollingContentCG.alpha = 0;
			this.scrollingContentCG.DOFade(1, scrollSpeed);
			this.scrollingContent.anchoredPosition = new Vector2(this.scrollingContent.anchoredPosition.x, scrollYPosDown);
			this.scrollingContent.DOAnchorPosY(scrollYPosBase, scrollSpeed).SetEase(Ease.InQuad);
			
			/// emergent code activated
			this.emergentAnimCode2.Play("emergentCodeLoopAnm", -1, 0.5f);
		}

		/// <summary>
		/// Mirror of ScrollUpIn that starts the content at scrollYPosUp.
		/// </summary>
		private void ScrollDownIn()
		{
			///scroll start, yeah it's reversed
			this.scrollingContentCG.DOKill(true);
			this.scrollingContent.DOKill(true);
			this.scrollingContentCG.alpha = 0;
			this.scrollingContentCG.DOFade(1, scrollSpeed);
			this.scrollingContent.anchoredPosition = new Vector2(this.scrollingContent.anchoredPosition.x, scrollYPosUp);
			this.scrollingContent.DOAnchorPosY(scrollYPosBase, scrollSpeed).SetEase(Ease.InQuad);

			/// emergent code activated
			this.emergentAnimCode2.Play("emergentCodeLoopAnm", -1, 0.5f);
		}

		/// <summary>
		/// Stores the extraction callbacks and puts the texts, content alpha, wheel, history box
		/// and animator flag into their empty state.
		/// </summary>
		public void OnInitialize(Action _linkOnExtractStarted,
								Action _linkOnExtractStopped,
								Action _linkOnExtractCompleted)
		{
			this.linkOnExtractStarted = _linkOnExtractStarted;
			this.linkOnExtractStopped = _linkOnExtractStopped;
			this.linkOnExtractCompleted = _linkOnExtractCompleted;

			contentNameTXT.text = "";
			vpackNameTXT.text = "";
			stateTXT.text = "";

			scrollingContentCG.alpha = 0;

			wheel.Init();
			historyBox.Init();
			animator.SetBool("unlocked", false);
		}

		/// <summary>
		/// unlock is a state where content isnt readable, must be cyphered.
		/// </summary>
		public void SetMode_Unlock()
		{
			// The lock image is full when there is no pack or the file ref is cyphered, and hidden
			// otherwise. Unlike the other two modes, this method has no pack check.
			if (this.loadedPack == null || this.loadedPack.GetFileRef().isCyphered)
			{
				lockObj.fillAmount = 1;
				lockObj.gameObject.SetActive(true);
			}
			else
			{
				lockObj.fillAmount = 0;
				lockObj.gameObject.SetActive(false);
			}
			

			// These kills stop tweens without completing them, so an interrupted slide stays where
			// it was until mainPivot is reset below.
			this.scrollingContent.DOKill();
			this.maskLowerBar.DOKill();

			if(extractor.isExtracting) this.CancelExtraction();

			this.extractor.Hide(true);
			this.HideLevelDrawer();
			this.mainPivot.anchoredPosition = new Vector2(this.mainPivot.anchoredPosition.x, this.pivotUnlockPosY);
			this.mode = VPackMode.unlock;
			this.transitioning = false;

			this.stateTXT.text = "shell";
			animator.SetBool("unlocked", false);
		}

		/// <summary>
		/// extraction is a state where content becomes readable, but every case on the wheels must be extracted before reading it.
		/// </summary>
		public void SetMode_Extraction(bool forced = false)
		{
			// Needs a loaded, uncyphered pack. Note that this reads loadedPack.isCyphered, while
			// the open logic reads GetFileRef().isCyphered.
			if (this.loadedPack == null)
			{
				logicAction.PrintSentence("noVpackLoaded", MSG.ERROR);
				return;
			}
			if (this.loadedPack.isCyphered)
			{
				logicAction.PrintSentence("vpackIsCyphered", MSG.ERROR);
				return;
			}
			
			// Unless forced, this only proceeds from viewer mode; from unlock or extraction it
			// returns without changes.
			if((this.mode == VPackMode.extraction || this.mode == VPackMode.unlock) && !forced) return;

			if (lockObj.gameObject.activeSelf)
			{
				lockObj.fillAmount = 0;
				lockObj.gameObject.SetActive(false);
			}
			
			this.extractor.Hide(true);
			this.transitioning = true;
			
			this.HideLevelDrawer();
			this.mainPivot.anchoredPosition = new Vector2(this.mainPivot.anchoredPosition.x, 0);
			this.mode = VPackMode.extraction;
			this.scrollingContent.DOKill();
			this.maskLowerBar.DOKill();
			logicAction.PlayOneShot(sfxSlideMode);
			
			this.scrollingContentCG.DOFade(1, 0.5f);
			this.scrollingContent.DOAnchorPosY(scrollYPosBase, 0.5f).SetEase(Ease.OutQuad);
			// Content and mask bar slide to their extraction X over 0.5 s. The extractor is shown,
			// and transitioning cleared, only when the mask tween completes.
			this.scrollingContent.DOAnchorPos(new Vector2(xPos_extraction.x, this.scrollingContent.anchoredPosition.y), 0.5f).SetEase(Ease.InOutQuad);
			this.maskLowerBar.DOAnchorPos(new Vector2(xPos_extraction.y, this.maskLowerBar.anchoredPosition.y), 0.5f).SetEase(Ease.InOutQuad).OnComplete(() =>
			{
				this.transitioning = false;
				
				this.extractor.Show();
				logicAction.PlayOneShot(sfxOpenExtractor);
			});

			// These two checks only report and do not return, so the index into dataSlices below
			// still needs a valid currentBranch.
			if(loadedPack.dataSlices.Count == 0)
			{
				MSG.AffCriticalInfo("loadedPack.dataSlices.Count is 0");
			}

			if(historyBox.currentBranch > loadedPack.dataSlices.Count)
			{
				MSG.AffCriticalInfo("historyBox.currentBranch higher than loadedPack.dataSlices.Count");
			}
			
			this.stateTXT.text = this.loadedPack.dataSlices[this.historyBox.currentBranch].extracted ? "extracted" : "to extract";
		}

		/// <summary>
		/// viewer is state where content is readable, and no extraction is needed.
		/// </summary>
		public void SetMode_Viewer(bool forced = false)
		{
			// The mode check comes before the pack checks, so an unforced call while already in
			// viewer mode returns silently even without a pack.
			if (this.mode == VPackMode.viewer && !forced) return;

			if (this.loadedPack == null)
			{
				logicAction.PrintSentence("noVpackLoaded", (MSGcolor)MSG.ERROR);
				return;
			}
			if (this.loadedPack.isCyphered)
			{
				logicAction.PrintSentence("vpackIsCyphered", (MSGcolor)MSG.ERROR);
				return;
			}

			if (extractor.isExtracting) CancelExtraction();
			this.transitioning = true;
			// Sets the animator's unlocked flag and slides content and mask bar to the viewer X
			// positions; mainPivot and scroll Y are left unchanged.
			animator.SetBool("unlocked", true);
			this.mode = VPackMode.viewer;
			
			this.scrollingContent.DOKill();
			this.maskLowerBar.DOKill();
			PlayOneShot(sfxSlideMode);
			
			this.scrollingContent.DOAnchorPos(new Vector2(xPos_viewer.x, this.scrollingContent.anchoredPosition.y), 0.5f).SetEase(Ease.InOutQuad);
			this.maskLowerBar.DOAnchorPos(new Vector2(xPos_viewer.y, this.maskLowerBar.anchoredPosition.y), 0.5f).SetEase(Ease.InOutQuad).OnComplete(() =>
			{
				this.transitioning = false;
			});

			this.stateTXT.text = "content";
			
			lockObj.gameObject.SetActive(false);
		}

		/// <summary>
		/// Remembers whether the pointer is over the window, so that LoadPack can show or hide the
		/// drawer to match.
		/// </summary>
		bool isMouseIn;

		[UsedImplicitly]
		public void OnEnterMouse()
		{
			isMouseIn = true;
			ShowLevelDrawer();
		}
		
		public void ShowLevelDrawer()
		{
			// The drawer only appears in viewer mode with a pack and no running slide.
			if (this.loadedPack == null || this.mode != VPackMode.viewer || this.transitioning) return;

			levelDrawerCG.DOKill();
			levelDrawerCG.DOFade(1, .3f);
			levelDrawerCG.interactable = true;
		}

		[UsedImplicitly]
		public void OnExitMouse()
		{
			isMouseIn = false;
			HideLevelDrawer();
		}

		public void HideLevelDrawer()
		{
			// With no pack the drawer is snapped invisible instead of faded.
			if (this.loadedPack == null)
			{
				levelDrawerCG.alpha = 0;
				levelDrawerCG.interactable = false;
				return;
			}
			levelDrawerCG.DOKill();
			levelDrawerCG.DOFade(0, .3f);
			levelDrawerCG.interactable = false;
		}

		/// <summary>
		/// Checks run in this order: pack, transition, data relevance, duplicate file on the
		/// desktop, CanExtractInStory, then AskForEnergyAndSEND as the last gate. After that it
		/// switches to extraction mode, but only from viewer, since the unforced call returns in
		/// unlock mode.
		/// </summary>
		public void ExtractPack()
		{
			if (this.loadedPack == null)
			{
				logicAction.PrintSentence("noVpackLoaded", MSG.ERROR);
				return;
			}
			if (transitioning) return;

			if (!IsDataRelevant())
			{
				logicAction.PrintSentence("noRelevantDataExtract", MSG.ERROR);
				return;
			}
			if (DesktopFolderDB.GetFirstFolderOfType(FolderType.Desktop) != null)
			{
				// Refuses when the first desktop folder already holds a file with the logical name
				// of the current branch's code block type.
				if (DesktopFolderDB.GetFirstFolderOfType(FolderType.Desktop)
					.HasFileOfName(CodeBlockFile.GetLogicalName(this.loadedPack.dataSlices[this.historyBox.currentBranch]
						.codeblockType)))
				{
					logicAction.PrintSentence("similarDataAlreadyExtracted", MSG.ERROR);
					return;
				}
			}

			if (!logicAction.CanExtractInStory()) return;

			if (!logicAction.AskForEnergyAndSEND(true)) return;
			if (this.mode != VPackMode.extraction) SetMode_Extraction(false);
			
			stateTXT.text = "extracting...";
			AS_ExtractionLoop.Play();
			
			this.linkOnExtractStarted?.Invoke();
			// The extractor later calls CompleteVPackExtraction or CancelVPackExtraction, and the
			// wheel spins until one of them stops it.
			extractor.StartExtraction(CompleteVPackExtraction, CancelVPackExtraction);
			wheel.DoContinousRotation(true);
		}

		/// <summary>
		/// True unless the current branch's code block type is CodeBlockType.Empty; the diagnostics
		/// above the return only report.
		/// </summary>
		private bool IsDataRelevant()
		{
			if(loadedPack.dataSlices.Count == 0)
			{
				MSG.AffCriticalInfo("loadedPack.dataSlices.Count is 0");
			}

			if(historyBox.currentBranch > loadedPack.dataSlices.Count)
			{
				MSG.AffCriticalInfo("historyBox.currentBranch higher than loadedPack.dataSlices.Count");
			}
			
			return this.loadedPack.dataSlices[this.historyBox.currentBranch].codeblockType !=
				   CodeBlockType.Empty;
		}

		/// <summary>
		/// Forwards to the extractor. LoadPack and OnCloseStarted call this even when nothing is
		/// extracting.
		/// </summary>
		public void CancelExtraction()
		{
			extractor.CancelExtraction();
		}

		/// <summary>
		/// called once from the vpackagent - if a save was active to release the extraction
		/// </summary>
		public void ResumeExtractionFromSave()
		{
			// Returns when there is no pack or an extraction is already running.
			if(this.loadedPack == null) return;
			if(extractor.isExtracting) return;
			
			// Restarts the extractor with the same callbacks but does not call AskForEnergyAndSEND
			// or linkOnExtractStarted. The mode and visuals are updated only when the window is
			// open, and forced lets this enter extraction from any mode.
			extractor.StartExtraction(CompleteVPackExtraction, CancelVPackExtraction);
			if (logicAction.IsOpen(false))
			{
				SetMode_Extraction(true);

				stateTXT.text = "extracting...";
				AS_ExtractionLoop.Play();
				wheel.DoContinousRotation(true);
			}
		}

		/// <summary>
		/// Cancel callback given to the extractor: calls RendreEnergieCamp for Camp.VPack, stops
		/// the wheel and loop sound, resets the state text and notifies linkOnExtractStopped.
		/// </summary>
		public void CancelVPackExtraction()
		{
			logicAction.energyProfile.RendreEnergieCamp(Camp.VPack);

			wheel.DoContinousRotation(false);
			stateTXT.text = "to extract";
			AS_ExtractionLoop.Stop();
			PlayOneShot(sfxExtractionCancelled);

			this.linkOnExtractStopped?.Invoke();
		}

		public void CompleteVPackExtraction()
		{
			// Without a pack it still calls RendreEnergieCamp and stops the wheel and sound, but
			// creates no file and sends no completion callback.
			if (this.loadedPack == null)
			{
				logicAction.energyProfile.RendreEnergieCamp(Camp.VPack);
				wheel.DoContinousRotation(false);
				AS_ExtractionLoop.Stop();
				MSG.AffCriticalInfo("CompleteVPackExtraction called with no loadedPack");
				return; //no script to execute
			}
			logicAction.energyProfile.RendreEnergieCamp(Camp.VPack);

			wheel.DoContinousRotation(false);
			stateTXT.text = "extracted";
			AS_ExtractionLoop.Stop();
			PlayOneShot(sfxExtractionCompleted);

			////////////////////// CREATES FILE /////////////////////////

			CodeBlockFile file = new CodeBlockFile(this.loadedPack.dataSlices[this.historyBox.currentBranch]
				.codeblockType, "");
			// The desktop file name is the enum text of the current branch's code block type. If
			// that name already exists, an error is printed and no file is added, but the rest of
			// the method still runs.
			var fileName = file.codeBlockType.ToString();

			if (DesktopFolderDB.folderData.HasFileOfName(fileName))
			{
				logicAction.PrintSentence("similarDataAlreadyExtracted", (MSGcolor)MSG.ERROR);
			}
			else
			{
				DesktopFolderDB.folderData.AddFile(
					FolderFileREF.Create(fileName, DesktopFileType.Image, SubFolderType.VPack, file.UUID, true, false),
					false);
			}

			Debug.Log("OnExtractionCompleted " + file.codeBlockType.ToString());
			///
			///zone for LOST EMAILS creation if -that- item was the last to be extracted
			///
			switch (file.codeBlockType)
			{
				case CodeBlockType.KENJI1:
					if (InventoryManager.IsItemInstancePossessed(Inv.liberatorCD, SwapID.Missions) == false)
					{
						logicAction.time_EndsAutoCreateCDLiberator.Set(5, IFSCL.UI.AgendaTimeMarkerType.autoCreateCDLiberator, "");
						this.logicAction.waitCDLiberator = true;
					}

					break;
				case CodeBlockType.KENJI2:
					if (InventoryManager.IsItemInstancePossessed(Inv.cdUraniumEarth, SwapID.Missions) == false &&
					    InventoryManager.IsItemInstancePossessed(Inv.cdUraniumEarthQQ, SwapID.Missions) == false)
					{
						logicAction.time_EndsAutoCreateCDTerre.Set(5, IFSCL.UI.AgendaTimeMarkerType.autoCreateCDTerre, "");
						this.logicAction.waitCDTerre = true;
					}

					break;
			}

			// The call is unforced, so it takes effect because extraction mode is the current mode
			// here.
			SetMode_Viewer();

			this.linkOnExtractCompleted?.Invoke();
			
			// Runs PrgFolder.ExecutionMultiple for this computer's desktop, then pushes that
			// folder program to the front if one is found.
			PrgFolder.ExecutionMultiple(OSTarget.ThisComputer, FolderType.Desktop);
			var desktopFolderPrg = PrgFolder.GetSpecific(OSTarget.ThisComputer, FolderType.Desktop);
			
			desktopFolderPrg?.PushFront(false);
		}

		///
		#region testing button

		public void AddDefaultPack()
		{
			var pack = new VPackFile("earth" +UnityEngine.Random.Range(111, 999).ToString(), 2, VPackFile.VPackFileType.beta, "");
			DesktopFolderDB.folderData.AddFile(FolderFileREF.Create(pack.nom, DesktopFileType.Binary, SubFolderType.EarthBrowser, pack.UUID, true, false), false);
			LoadPack(pack);
		}

		public void AddXanaPack()
		{
			var pack = new VPackFile("xanatrs", 2, VPackFile.VPackFileType.release, "");
			DesktopFolderDB.folderData.AddFile(FolderFileREF.Create(pack.nom, DesktopFileType.Binary, SubFolderType.EarthBrowser, pack.UUID, true, false), false);
			LoadPack(pack);
		}

		public void AddOtherPack()
		{
			var pack = new VPackFile("sea" +  UnityEngine.Random.Range(111, 999).ToString(), 3, VPackFile.VPackFileType.beta, "");
			DesktopFolderDB.folderData.AddFile(FolderFileREF.Create(pack.nom, DesktopFileType.Binary, SubFolderType.EarthBrowser, pack.UUID, true, false), false);
			LoadPack(pack);
		}

		public void AddOtherPack2()
		{
			var pack = new VPackFile("xbloc"+ UnityEngine.Random.Range(11, 99).ToString(), 1, VPackFile.VPackFileType.beta, "");
			DesktopFolderDB.folderData.AddFile(FolderFileREF.Create(pack.nom, DesktopFileType.Binary, SubFolderType.EarthBrowser, pack.UUID, true, false), false);
			LoadPack(pack);
		}

		public void AddOtherPack3()
		{
			var pack = new VPackFile("carth" + UnityEngine.Random.Range(111, 999).ToString(), 4,
				VPackFile.VPackFileType.beta, "");
			DesktopFolderDB.folderData.AddFile(
				FolderFileREF.Create(pack.nom, DesktopFileType.Binary, SubFolderType.EarthBrowser, pack.UUID, true,
					false), false);
			LoadPack(pack);
		}

		#endregion

		/// <summary>
		/// Puts the UI into its no-pack look; the extractor hides with its animated path.
		/// </summary>
		public void SetEmptyPack()
		{
			animator.SetBool("unlocked", false);
			this.vpackNameTXT.text = "/// NO PACK ///";
			this.stateTXT.text = "";
			this.scrollingContentCG.alpha = 0f;
			this.contentNameTXT.text = "";
			this.extractor.Hide(direct: false);
		}

		/// <summary>
		/// Highlights the file at the slice's ffid, or hides the highlight with no pack. The colour
		/// returned by the wheel for this slice is passed to the history box and extractor, then
		/// the wheel turns to the slice.
		/// </summary>
		public void SelectSlice(int sliceID, bool direct)
		{
			this.SelectFile(this.loadedPack == null ? -1 : this.loadedPack.dataSlices[sliceID].ffid, direct);

			var _selected = this.wheel.SelectSliceColor(sliceID);

			this.historyBox.SetupColor(_selected);
			this.extractor.SetupColor(_selected);

			this.wheel.DoTurnToSliceID(sliceID, direct);
		}

		

		/// <summary>
		/// Always cancels any extraction and stops the wheel first, so no old extraction keeps
		/// running against the new pack.
		/// </summary>
		public void LoadPack(VPackFile _p, bool direct = false)
		{
			this.CancelExtraction();
			this.wheel.DoContinousRotation(false);
			this.extractor.Hide(direct: false);

			this.loadedPack = _p;

			// A pack named "empty" gets the empty UI, yet it stays stored in loadedPack because
			// the assignment comes before this check.
			if (_p == null || _p.nom == "empty")
			{
				animator.SetBool("unlocked", false);
				this.historyBox.Feed(null);

				this.wheel.SetupPackEmpty();
				this.SetEmptyPack();

				if (isMouseIn)
				{
					HideLevelDrawer();
				}
				return;
			}

			if (!direct)
			{
				logicAction.PlayOneShot(this.sfxLoadPack);
				logicAction.PrintText(MSG.GetSentence("importVPackX").Replace("[X]", _p.nom));
			}

			animator.SetBool("unlocked", !_p.isCyphered);
			
			// A cyphered pack gets the locked shell with cases shown at once; other packs are
			// forced into viewer mode even if it was already active.
			if(_p.isCyphered)
			{
				SetMode_Unlock();
				ShowAsUnlock(true);
			}
			else
			{
				SetMode_Viewer(true);
			}

			this.historyBox.Feed(loadedPack.history);
			this.vpackNameTXT.text = this.loadedPack.nom;
			this.stateTXT.text = "...";
			
			// The wheel first turns to the history box's current branch, then SetContentDirect
			// selects branch 0, so the pack needs at least one data slice.
			this.wheel.SetupPackFull(this.loadedPack.colorPaletteID, this.loadedPack.dataSlices);
			this.wheel.DoTurnToSliceID(historyBox.currentBranch, false);
			
			this.SetContentDirect(0, true);
			
			if (isMouseIn)
			{
				ShowLevelDrawer();
			}
		}

		/// <summary>
		/// Stops any extraction as soon as closing begins, before OnCloseFinished clears the pack.
		/// </summary>
		public override void OnCloseStarted(bool direct)
		{
			CancelExtraction();
			historyBox.OnPrefabCloseStarted();
		}

		public string GetLoadedPackUUID()
		{
			// Returns an empty string when no pack is loaded.
			return loadedPack != null ? loadedPack.UUID : "";
		}
		
		#region unlock SYSteM

		/// <summary>
		/// Lock overlay: fillAmount 1 means fully locked and 0 means gone.
		/// </summary>
		public Image lockObj;

		/// <summary>
		/// Starts the case unlock sequence and drains the lock fill over 2 s after a 1 s delay.
		/// </summary>
		public void OnUnlockStarted()
		{
			StartCoroutine(Unlocking());
			lockObj.DOFillAmount(0, 2).SetDelay(1);
		}

		/// <summary>
		/// Each case plays its unlocked animation and sound 0.1 s apart in shuffled order, followed
		/// by a 3 s wait. With 12 cases, OnUnlockCompleted runs about 4.2 s after the start.
		/// </summary>
		public IEnumerator Unlocking()
		{
			foreach (var anim in caseDecryptList)
			{
				PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonjournalFranzDecrypt_unlockCadenas2);
				anim.Play("decryptCase_Unlocked");
				yield return new WaitForSeconds(0.1f);
			}

			logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.tunnelOpenCircle);

			yield return new WaitForSeconds(3);
			OnUnlockCompleted();
		}

		public void OnUnlockCompleted()
		{
			// Only clears the cyphered flag on the file ref; the mode does not change here.
			if (loadedPack != null)
			{
				loadedPack.GetFileRef().isCyphered = false;
			}
		}

		#endregion

		/// <summary>
		/// Values in the order unlock, viewer, extraction as 0, 1, 2; mode uses unlock as its
		/// default.
		/// </summary>
		public enum VPackMode
		{
			unlock = 0,
			viewer = 1,
			extraction = 2,
		}
	}
}
