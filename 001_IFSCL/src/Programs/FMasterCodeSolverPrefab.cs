/*
 * Drives the master code solver window: glyphs found through timed searches fill a six-slot code,
 * and a timed check then compares that code in order with the stored master code. StartGlyphSearch
 * sets isResearching and starts a coroutine that, after three seconds, writes the glyph into the
 * next free slot and redraws the display through UpdateTXT. StartCheckingCode sets isChecking and
 * runs a one-second fill tween whose completion decides success or failure. Each flag blocks the
 * other's entry points, and InterruptResearch and InterruptChecking cancel the pending coroutine
 * or tween on close, reset or erase. Outside play mode the check resolves at once and some console
 * messages are skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Video;
using DG.Tweening;
using IFSCL.Database;

namespace IFSCL.Programs
{
    public class FMasterCodeSolverPrefab : FContentPrefab <PrgMasterCodeSolver> 
    {
        /// <summary>
        /// Display slots for the entered glyphs; UpdateTXT reads enteredGlyphs at the same index,
        /// so this array must not hold more than six entries.
        /// </summary>
        public GlyphEntry[] glyphEntries;
        /// <summary>
        /// Summary rows, one per code slot, filled from enteredGlyphs by index in UpdateTXT.
        /// </summary>
        public GlyphRecapLine[] recapLines = new GlyphRecapLine[6];
        public Image glyphResearchBG;
        public Image glyphResearch;
        public TextMeshProUGUI glyphResearchValueTXT;
        public TextMeshProUGUI totalGlyphTXT;
        public VideoClip searchClip;
        public VideoClip loopClip;
        public VideoClip startClip;
        public PausableVideoPlayer videoPlayer;
        /// <summary>
        /// True from StartGlyphSearch until OnGlyphSearchComplete or InterruptResearch clears it;
        /// while set, new searches and checks are refused.
        /// </summary>
        public bool isResearching;
        /// <summary>
        /// True while the check fill tween runs in play mode; cleared by the success or failure
        /// handler or by InterruptChecking.
        /// </summary>
        public bool isChecking;
        public GameObject researchCard;
        public GameObject researchCardFAIL;
        public Animator lineConnector;
        public Animator mainAnimator;
        public TextMeshProUGUI checkingTXT;
        public Image glyphRevealFill;
        public AudioClip checkingStart;
        public AudioClip checkingFailed;
        public AudioClip checkingSuccess;
        public AudioClip glyphSearch;
        public AudioClip glyphFailed;
        public AudioClip glyphSuccess;
        /// <summary>
        /// Counter shown as a loading figure out of 9999; FillFakeLoad raises it and OnOpenStarted
        /// resets it to zero.
        /// </summary>
        public int fakeLoadTotal;
        public Image fakeLoadFill;
        public TextMeshProUGUI glyphLoadedTXT;
        /// <summary>
        /// The code being built, with CodeGlyphType.Null meaning an empty slot. Slots are filled
        /// from index 0 upward and erased from the last filled one, so as long as only these
        /// methods write it the filled slots form a prefix and GetTotalGlyphsEntered doubles as the
        /// next free index.
        /// </summary>
        public CodeGlyphType[] enteredGlyphs = new CodeGlyphType[6];
        public Image checkingFill;
        /// <summary>
        /// Handle of the running OnGlyphSearchComplete coroutine, kept so InterruptResearch can
        /// stop it.
        /// </summary>
        public Coroutine searchCC;
        public Color checkingRed;
        public Color checkingGreen;
        public CommonTooltip infoTooltip;
        public MiniWindow miniWindowHack;
        public GameObject hackDisplay;
        
        public override void OnOpenStarted(bool direct)
        {
            // Each opening starts from an empty code; the glyph display slots are cleared further
            // down to match.
            this.enteredGlyphs = new CodeGlyphType[6];
            this.videoPlayer.control.clip = this.startClip;
            this.videoPlayer.control.Stop();

            if (Application.isPlaying)
            {
                this.videoPlayer.control.playbackSpeed = 1;
            }
            
            this.videoPlayer.control.Stop();
            this.videoPlayer.control.Play();
            // Removing before adding keeps a single EndReached handler when the window is opened
            // again.
            this.videoPlayer.control.loopPointReached -= EndReached;
            this.videoPlayer.control.loopPointReached += EndReached;
            this.isResearching = false;
            this.isChecking = false;
            this.researchCardFAIL.SetActive(false);
            this.researchCard.SetActive(false);
            this.lineConnector.gameObject.SetActive(false);
            IEnumerator<GlyphEntry> glyphsEnum = this.glyphEntries.AsEnumerable<GlyphEntry>().GetEnumerator();

            while (glyphsEnum.MoveNext())
            {
                glyphsEnum.Current.Set(CodeGlyphType.Null);
            }

            this.autoCloseGauge.Hide();
            this.mainAnimator.Play("MasterCodeIdle");
            this.fakeLoadTotal = 0;
            // The counter is zero-padded to four digits, so the reset value reads 0000/9999.
            this.glyphLoadedTXT.text = (MSG.GetState("codeglyphLoaded") + " : " + this.fakeLoadTotal.ToString("0000")) + "/9999";
            this.checkingFill.fillAmount = 0f;
            this.checkingFill.color = Color.white;
            this.UpdateTXT(false, true);
            // The counter animation runs on its own and is not tied to any search or check.
            this.StartCoroutine(this.FillFakeLoad());
            this.miniWindowHack.SetAudio(this.logicAction.audioSourceFenetre);
            this.miniWindowHack.Hide(true, false);
            // The hack overlay is shown only while the persona intrusion story flag is on.
            this.hackDisplay.SetActive(StoryConstantREF.GetByEnum(StoryConstantType.pst_jeye_is_persona_intrusion, null).IsOn());

            // Runs when the start clip ends: swaps in the loop clip and unsubscribes itself so
            // later clip ends do not repeat the swap; outside play mode it also sets speed 5.
            void EndReached(VideoPlayer vp)
            {
                this.videoPlayer.control.clip = this.loopClip;
                this.videoPlayer.control.loopPointReached -= EndReached;

                if (Application.isPlaying)
                {
                    this.videoPlayer.control.playbackSpeed = 1;
                }
                else
                {
                    this.videoPlayer.control.playbackSpeed = 5;
                }
            }
        }

        public override void OnOpenFinished(bool direct)
        {
            // Under the persona intrusion flag the hack mini window is shown once opening finishes
            // and its FillBarBasic is called.
            if (StoryConstantREF.GetByEnum(StoryConstantType.pst_jeye_is_persona_intrusion, null).IsOn())
            {
                this.miniWindowHack.Show(false);
                this.miniWindowHack.FillBarBasic();
            }
        }
        
        /// <summary>
        /// Adds 20 every 0.02 seconds and clamps at 9999, so it takes 500 steps and at least about
        /// ten seconds: the 500th step reaches 10000 and is cut back to 9999, which ends the loop.
        /// </summary>
        public IEnumerator FillFakeLoad()
        {
            while (this.fakeLoadTotal < 9999)
            {
                this.fakeLoadTotal += 20;

                if (this.fakeLoadTotal > 9999)
                {
                    this.fakeLoadTotal = 9999;
                }

                this.fakeLoadFill.fillAmount = (float) this.fakeLoadTotal / 9999f;
                this.glyphLoadedTXT.text = (MSG.GetState("codeglyphLoaded") + " : " + this.fakeLoadTotal.ToString("0000")) + "/9999";
                yield return new WaitForSeconds(0.02f);
            }
        }
        
        public void StartCheckingCode(UnityEngine.Events.UnityAction onCodeSuccess)
        {
            // With the persona intrusion flag on, the comparison is skipped and success is
            // reported whatever glyphs were entered.
            if (StoryConstantREF.GetByEnum(StoryConstantType.pst_jeye_is_persona_intrusion, null).IsOn())
            {
                this.isChecking = false;
                this.checkingFill.fillAmount = 1f;
                this.OnCheckingCodeSuccess();
                onCodeSuccess?.Invoke();

                return;
            }

            // In play mode a running search or check refuses the request and prints why; outside
            // play mode these guards are not consulted.
            if (Application.isPlaying && (this.StopActionIfResearch() || this.StopActionIfChecking()))
            {
                return;
            }

            this.checkingTXT.text = (MSG.GetWord("checking") + "...");
            this.checkingFill.fillAmount = 0f;
            this.checkingFill.color = Color.white;

            // Outside play mode the verdict is decided immediately, with no fill animation and no
            // start message.
            if (!Application.isPlaying)
            {
                // Fewer than six glyphs is a failure; with six, SequenceEqual needs the same
                // glyphs in the same order as the stored master code.
                if (this.GetTotalGlyphsEntered() == 6)
                {
                    if (this.enteredGlyphs.SequenceEqual<CodeGlyphType>(VarG.persistant.masterCode))
                    {
                        this.OnCheckingCodeSuccess();
                        onCodeSuccess?.Invoke();
                    }
                    else
                    {
                        this.OnCheckingCodeFailed();
                    }
                }
                else
                {
                    this.OnCheckingCodeFailed();
                }
            }
            else
            {
                this.logicAction.PrintText(MSG.GetState("checkingXStarted").Replace("[X]", MSG.GetWindowTitleName(ProgramConfigName.Codesolver)), MSGcolor.Gray, ReadmeCat.Common);
                this.isChecking = true;
                this.PlayOneShot(this.glyphSearch);
                this.mainAnimator.Play("MasterCodeVerify");
                // The verdict is computed only when the one-second tween completes;
                // InterruptChecking kills the tween without completing it, which drops this
                // callback too.
                this.checkingFill.DOFillAmount(1f, 1f).OnComplete(delegate ()
                {
                    if (this.GetTotalGlyphsEntered() == 6)
                    {
                        if (this.enteredGlyphs.SequenceEqual<CodeGlyphType>(VarG.persistant.masterCode))
                        {
                            this.OnCheckingCodeSuccess();
                            onCodeSuccess?.Invoke();
                        }
                        else
                        {
                            this.OnCheckingCodeFailed();
                        }
                    }
                    else
                    {
                        this.OnCheckingCodeFailed();
                    }
                });
            }
        }

        /// <summary>
        /// Ends the check with a full red gauge and the fail animation; the entered glyphs stay in
        /// place so the code can be edited.
        /// </summary>
        public void OnCheckingCodeFailed()
        {
            this.PlayOneShot(this.checkingFailed);
            this.isChecking = false;
            this.checkingFill.fillAmount = 1f;
            this.checkingFill.color = this.checkingRed;
            this.checkingTXT.text = MSG.GetWord("failed") + "...";

            if (Application.isPlaying)
            {
                this.logicAction.PrintText(MSG.GetWindowTitleName(ProgramConfigName.Codesolver) + VarG.twoPoints + MSG.GetWord("failed"), MSGcolor.Gray, ReadmeCat.Common);
            }

            this.mainAnimator.Play("MasterCodeResult_FAIL");
        }

        /// <summary>
        /// Ends the check with a full green gauge; in play mode it also shows the auto-close gauge
        /// and asks the window logic to close the window.
        /// </summary>
        public void OnCheckingCodeSuccess()
        {
            this.PlayOneShot(this.checkingSuccess);
            this.isChecking = false;
            this.checkingFill.fillAmount = 1f;
            this.checkingFill.color = this.checkingGreen;
            this.checkingTXT.text = MSG.GetWord("granted") + "...";
            if (Application.isPlaying)
            {
                this.logicAction.PrintText(MSG.GetWindowTitleName(ProgramConfigName.Codesolver) + VarG.twoPoints + MSG.GetWord("granted"), MSGcolor.Gray, ReadmeCat.Common);
            }

            this.mainAnimator.Play("MasterCodeResult_SUCCESS");
            if (Application.isPlaying)
            {
                this.autoCloseGauge.Display();
                this.logicAction.CloseWin(false);
            }
        }
        
        /// <summary>
        /// Searches for a random glyph picked from CodeGlyphList after the same guards
        /// StartGlyphSearch applies; here the full-code message is printed in gray rather than
        /// orange.
        /// </summary>
        public void SearchGlyphSuccess()
        {
            if (this.StopActionIfResearch())
            {
                return;
            }

            if (this.StopActionIfChecking())
            {
                return;
            }

            if (this.GetTotalGlyphsEntered() == 6)
            {
                this.logicAction.PrintState("alreadyMaxGlyphsAdded", MSGcolor.Gray, ReadmeCat.Common);
            }
            else
            {
                this.StartGlyphSearch(CodeGlyphList.GetRandom().id);
            }
        }
        
        /// <summary>
        /// Begins a three-second search for the glyph with the given id. The guards run in order,
        /// search running, check running, then a full code, and each returns before any state
        /// changes.
        /// </summary>
        public void StartGlyphSearch(int _newGlyphIndex)
        {
            if (this.StopActionIfResearch())
            {
                return;
            }

            if (this.StopActionIfChecking())
            {
                return;
            }

            if (this.GetTotalGlyphsEntered() == 6)
            {
                this.logicAction.PrintState("alreadyMaxGlyphsAdded", MSGcolor.Orange, ReadmeCat.Common);
                return;
            }
            if (Application.isPlaying)
            {
                this.logicAction.PrintText(MSG.GetState("researchXStarted").Replace("[X]", (MSG.GetWindowTitleName(ProgramConfigName.Codesolver) + " - " + _newGlyphIndex.ToString())), MSGcolor.Gray, ReadmeCat.Common);
            }
            // Set before the coroutine starts so any further search or check request is refused
            // until the result arrives.
            this.isResearching = true;
            this.videoPlayer.control.clip = this.searchClip;
            this.videoPlayer.control.Stop();
            
            if (Application.isPlaying)
            {
                // The search clip plays at four times speed in play mode and at five times outside
                // it.
                this.videoPlayer.control.playbackSpeed = 4;
            }
            else
            {
                this.videoPlayer.control.playbackSpeed = 5;
            }

            this.videoPlayer.control.Play();
            this.PlayOneShot(this.glyphSearch);
            Debug.Log("SearchGlyph " + _newGlyphIndex.ToString());
            this.researchCard.SetActive(false);
            this.researchCardFAIL.SetActive(false);
            // The handle is kept so InterruptResearch can cancel the pending result before the
            // glyph is written.
            this.searchCC = this.StartCoroutine(this.OnGlyphSearchComplete(_newGlyphIndex));
            this.lineConnector.gameObject.SetActive(false);
        }

        /// <summary>
        /// Cancels a pending search or check so neither one completes after the window starts
        /// closing.
        /// </summary>
        public override void OnCloseStarted(bool direct)
        {
            this.InterruptResearch();
            this.InterruptChecking();
        }

        /// <summary>
        /// Completes a search after three seconds. An id with no CodeGlyphREF entry fails and adds
        /// nothing; otherwise the glyph goes into the first free slot, which exists because
        /// StartGlyphSearch refused a full code and isResearching blocks other searches meanwhile.
        /// </summary>
        public IEnumerator OnGlyphSearchComplete(int _newGlyphIndex)
        {
            yield return new WaitForSeconds(3f);
            this.isResearching = false;
            if (Application.isPlaying)
            {
                this.logicAction.PrintText(MSG.GetState("researchXCompleted").Replace("[X]", MSG.GetWindowTitleName(ProgramConfigName.Codesolver)), MSGcolor.Gray, ReadmeCat.Common);
            }
            bool latestIsFailed = false;

            if (CodeGlyphREF.GetByID(_newGlyphIndex, true) == null)
            {
                this.PlayOneShot(this.glyphFailed);
                latestIsFailed = true;
            }
            else
            {
                this.PlayOneShot(this.glyphSuccess);
                // With three glyphs entered, GetTotalGlyphsEntered returns 3 and the new glyph
                // lands at index 3, the first empty slot.
                this.enteredGlyphs[this.GetTotalGlyphsEntered()] = CodeGlyphREF.GetByID(_newGlyphIndex, false).obj;
            }

            // Returns the video to the loop clip once the search clip is no longer needed.
            this.videoPlayer.control.clip = this.loopClip;

			if (Application.isPlaying)
			{
                this.videoPlayer.control.playbackSpeed = 1;
            }
			else
			{
                this.videoPlayer.control.playbackSpeed = 5;
            }

			this.videoPlayer.control.Play();
			// A failed search shows the failure card instead of the glyph card.
			this.UpdateTXT(latestIsFailed, false);

            if (!Application.isPlaying)
            {
                // Outside play mode the video is paused right after the search resolves.
                this.StopVideo();
            }

        }
        
        /// <summary>
        /// Returns true and prints a message when a search is running; every caller returns early
        /// on true.
        /// </summary>
        public bool StopActionIfResearch()
        {
            if (this.isResearching)
            {
                this.logicAction.PrintText(MSG.GetState("researchXInProgress").Replace("[X]", MSG.GetWindowTitleName(ProgramConfigName.Codesolver)), MSGcolor.Gray, ReadmeCat.Common);
                return true;
                
            }

            return false;
        }

        /// <summary>
        /// Same pattern as StopActionIfResearch, for a running check.
        /// </summary>
        public bool StopActionIfChecking()
        {
            if (this.isChecking)
            {
                this.logicAction.PrintText(MSG.GetState("checkingXInProgress").Replace("[X]", MSG.GetWindowTitleName(ProgramConfigName.Codesolver)), MSGcolor.Gray, ReadmeCat.Common);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stops the pending search coroutine so its glyph is never written, clears the flag and
        /// prints a stop message; does nothing when no search is running.
        /// </summary>
        public void InterruptResearch()
        {
            if (this.isResearching)
            {
                if (this.searchCC != null)
                {
                    this.StopCoroutine(this.searchCC);
                }
                this.isResearching = false;
                this.logicAction.PrintText(MSG.GetState("researchXStopped").Replace("[X]", MSG.GetWindowTitleName(ProgramConfigName.Codesolver)), MSGcolor.Gray, ReadmeCat.Common);
            }
        }

        /// <summary>
        /// Kills the fill tween without completing it, so the verdict callback in StartCheckingCode
        /// never fires, then empties the gauge and shows the waiting text.
        /// </summary>
        public void InterruptChecking()
        {
            if (this.isChecking)
            {
                this.checkingFill.DOKill(false);
                this.checkingFill.fillAmount = 0f;
                this.isChecking = false;
                this.logicAction.PrintText(MSG.GetState("checkingXStopped").Replace("[X]", MSG.GetWindowTitleName(ProgramConfigName.Codesolver)), MSGcolor.Gray, ReadmeCat.Common);
                this.checkingTXT.text = (MSG.GetSentence("waiting") + "...");
            }
        }

        /// <summary>
        /// Resets the whole solver: cancels any search or check first, then empties the code, hides
        /// both cards and the auto-close gauge and returns the animator to idle.
        /// </summary>
        public void RAZ()
        {
            this.checkingTXT.text = (MSG.GetSentence("waiting") + "...");
            this.checkingFill.fillAmount = 0f;
            this.checkingFill.color = Color.white;
            this.InterruptResearch();
            this.InterruptChecking();
            this.enteredGlyphs = new CodeGlyphType[6];
            this.researchCard.SetActive(false);
            this.researchCardFAIL.SetActive(false);
            this.autoCloseGauge.Hide();
            this.mainAnimator.Play("MasterCodeIdle");
            this.UpdateTXT(false, false);
        }

        /// <summary>
        /// Redraws every slot and recap line from enteredGlyphs, then picks one card state: the
        /// failure card when the last search failed, nothing when the code is empty or emptying is
        /// set, otherwise the card for the last entered glyph.
        /// </summary>
        public void UpdateTXT(bool latestIsFailed = false, bool emptying = false)
        {
            int num = 0;

            foreach (GlyphEntry glyph in this.glyphEntries)
            {
                glyph.Set(this.enteredGlyphs[num]);
                num++;
            }
            
            int i = 0;
            foreach(GlyphRecapLine line in recapLines)
            {
				line.Set(enteredGlyphs[i]);
                i++;
			}

            int num3 = this.GetTotalGlyphsEntered();

            if (latestIsFailed)
            {
                this.researchCardFAIL.SetActive(true);
                this.researchCard.SetActive(false);
                this.lineConnector.gameObject.SetActive(false);
            }
            else if (num3 == 0 | emptying)
            {
                this.glyphResearchValueTXT.text = "";
                this.glyphResearch.sprite = null;
                this.glyphResearchBG.sprite = null;
                this.researchCardFAIL.SetActive(false);
                this.researchCard.SetActive(false);
                this.lineConnector.gameObject.SetActive(false);
            }
            else
            {
				// Shows the glyph's enum name followed by its id zero-padded to four digits, so id
				// 12 appears as 0012.
				this.glyphResearchValueTXT.text = $"{this.enteredGlyphs[num3 - 1]} {CodeGlyphREF.GetByEnum(this.enteredGlyphs[num3 - 1], false).id:0000}";
				this.glyphResearch.sprite = CodeGlyphREF.GetByEnum(this.enteredGlyphs[num3 - 1], false).sprite;
                this.glyphResearchBG.sprite = this.glyphResearch.sprite;
                this.researchCardFAIL.SetActive(false);
                this.researchCard.SetActive(true);

                if (Application.isPlaying)
				{
                    // Kills any earlier reveal tween, then after a one-second delay drains the
                    // cover fill from 1 to 0 over one second.
                    this.glyphRevealFill.DOKill(false);
                    this.glyphRevealFill.fillAmount = 1;
                    this.glyphRevealFill.DOFillAmount(0, 1f).SetDelay(1);
                }
				else
				{
                    this.glyphRevealFill.fillAmount = 0;
                }


                // Only when no connector animation is active, the newest slot is blanked and the
                // connector clip for that slot plays, for example lineConnector_2 for the third
                // glyph; OnLineConnectorAnmComplete later shows the glyph. An already active
                // connector leaves the slot showing the glyph set by the loop above.
                if (!this.lineConnector.gameObject.activeSelf)
                {
                    this.glyphEntries[num3-1].Set(CodeGlyphType.Null); // play invisible to avoid showing the update before the animation connects, after disbale the line connector the update is applid an animation completed
                    this.lineConnector.gameObject.SetActive(true);
                    this.lineConnector.Play("lineConnector_" + (num3 - 1).ToString(), 0);
                }
            }
            
            // Shows the filled count out of six, for example 3/6.
            this.totalGlyphTXT.text = MSG.GetWord("glyphcodes") + VarG.twoPoints + " " + this.GetTotalGlyphsEntered().ToString() + "/6";
        }

        /// <summary>
        /// Reveals the newest glyph that UpdateTXT hid during the connector animation, then hides
        /// the connector; with no glyphs only the hiding happens.
        /// </summary>
        public void OnLineConnectorAnmComplete()
        {
            int num = this.GetTotalGlyphsEntered();

            if (num > 0)
            {
                this.glyphEntries[num - 1].Set(this.enteredGlyphs[num - 1]);
            }
            this.lineConnector.gameObject.SetActive(false);
        }

        /// <summary>
        /// Removes the last filled slot so the filled slots stay a prefix; any search or check is
        /// cancelled first, and the emptying flag hides the result card rather than showing the
        /// previous glyph.
        /// </summary>
        public void EraseLatest()
        {
            if (this.GetTotalGlyphsEntered() > 0)
            {
                this.InterruptResearch();
                this.InterruptChecking();
                this.enteredGlyphs[this.GetTotalGlyphsEntered() - 1] = CodeGlyphType.Null;
                this.UpdateTXT(false, true);
                this.logicAction.PrintState("deletingCodeglyph", MSGcolor.Gray, ReadmeCat.Common);
                this.mainAnimator.Play("MasterCodeIdle");
            }
        }

        /// <summary>
        /// Counts slots that are not Null; because slots fill in order this is also the index of
        /// the first free slot.
        /// </summary>
        public int GetTotalGlyphsEntered()
        {
            int num = 0;
            CodeGlyphType[] array = this.enteredGlyphs;

            foreach (CodeGlyphType codeGlyphType in array)
            {
                if (codeGlyphType != CodeGlyphType.Null)
                {
                    num++;
                }
            }

            return num;
        }
        /// <summary>
        /// Pauses instead of stopping, so playback keeps its position.
        /// </summary>
        public void StopVideo()
        {
            this.videoPlayer.control.Pause();
        }
        /// <summary>
        /// Shows the glyph code help text in the info tooltip; OnExitInfo hides it again.
        /// </summary>
        public void OnEnterInfo()
        {
            infoTooltip.Display(MSG.GetReadme_Tooltip("glyphcodesInfo"), ReadmeCat.codeglyphs);
		}

        public void OnExitInfo()
        {
            infoTooltip.Hide(true);
        }
    }
}
