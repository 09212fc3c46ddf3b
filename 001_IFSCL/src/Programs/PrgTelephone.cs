/*
 * Phone window: digits come from buttons or from auto-dialing, and Decroche compares the dialled
 * text with each character's formatted number, showing the portrait and action card when that
 * character can answer. A static registry holds every instance whose graph was created; bridge
 * delegates set at subsystem registration route timers, mission start and end, transfers, blocker
 * and liberation events either to that registry or to the phone on each allowed OS. A
 * voice-modifier panel is toggled by CallMvoix and tracked by the mvoiceProc activity, with
 * ChangeVoix and DeleteImitation managing the chosen voice. Hanging up resets call state,
 * portrait, voice panel and action card.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using IFSCL.AbstractWorld;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.Save;
using IFSCL.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class PrgTelephone : ProgramsF<FTelephonePrefab>
	{
		/*		-------		ATTRIBUTS		-------		*/

		public ProgramActivity mvoiceProc => _mvoiceProc ?? (_mvoiceProc = new ProgramActivity(this, ActivityKind.procedure, () => MSG.GetWord("mvoice")));
		private ProgramActivity _mvoiceProc;

		/// <summary>
		/// Name of the character in the current call, empty when none; the string overload of
		/// OnTransferEvent matches against it.
		/// </summary>
		public string appel = "";
		public bool jammer;
		/// <summary>
		/// Digits still to dial; UpdateTimersFast removes one per timer tick.
		/// </summary>
		public string autoComposeNumber = "";
		public LyokoGuerrier appelLG;
		public VoixAppel imitationVoix;
		public static bool voiceModifierPlugged = true;
		/// <summary>
		/// Filled in OnGraphCreated and emptied by RazALL unless the reset comes from FENLEREN; the
		/// _ALL timer methods and OnTransferEvent iterate it.
		/// </summary>
		public static List<PrgTelephone> instanceList = new List<PrgTelephone>();
		/// <summary>
		/// Every 0.1 second tick dials the next auto-compose digit.
		/// </summary>
		public MainTimer T_PhoneAutoCompose = new MainTimer("T_PhoneAutoCompose", 0.1f);
		public bool voiceLoad;
		public bool readyTofree;
		/// <summary>
		/// Static, so the last pressed symbol is shared by every phone instance; it is set just
		/// before graph.AddIndicator.
		/// </summary>
		public static string telephoneindic = "";


        /*		-------		STATIC ACCES		-------		*/
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.telephoneUpdateTimersAll = () => UpdateTimers_ALL();
            ProgramsBridge.telephoneUpdateTimersFastAll = () => UpdateTimersFast_ALL();
            ProgramsBridge.telephoneOnMissionStarted = _f => OnMissionStarted(_f);
            ProgramsBridge.telephoneOnMissionEnded = () => OnMissionEnded();
            // Given as a method group, so the bridge delegate's type picks which OnTransferEvent
            // overload is bound.
            ProgramsBridge.telephoneOnTransferEvent = OnTransferEvent;
            ProgramsBridge.telephoneOnBloqueurSet = _lg => OnBloqueurSet(_lg);
            ProgramsBridge.telephoneOnLiberationCompletedOsRedirect = _lg => OnLiberationCompleted_OsRedirect(_lg);
        }

        #region onMissionStarted

        public static void OnMissionStarted(bool fromFade)
	    {
	        // After a fade, every phone hangs up directly first; the SOS buttons are refreshed in
	        // both cases.
	        if (fromFade)
	        {
	            foreach (OSTarget os in ProgramConfigREF.GetByEnum(ProgramConfigName.phone).GetOsRestriction_AsArray())
	            {
	                PrgTelephone telephone = GetAByOS<PrgTelephone>(os, false);
	                telephone.Raccrocher(true);
	            }
	        }
            
	        foreach (OSTarget os in ProgramConfigREF.GetByEnum(ProgramConfigName.phone).GetOsRestriction_AsArray())
	        {
	            PrgTelephone telephone = GetAByOS<PrgTelephone>(os, false);
	            telephone.UpdateSosBtn();
	        }
		}

	    public static void OnMissionEnded()
	    {
	        foreach (OSTarget os in ProgramConfigREF.GetByEnum(ProgramConfigName.phone).GetOsRestriction_AsArray())
	        {
	            PrgTelephone telephone = GetAByOS<PrgTelephone>(os, false);
	            telephone.UpdateSosBtn();
	        }
	    }

        /// <summary>
        /// A clock time skip hangs up without the slide animation.
        /// </summary>
        public override void OnClockTimeSkip()
        {
            Raccrocher(true);
            UpdateSosBtn();
        }

	    

	    #endregion

        public static void OnLiberationCompleted_OsRedirect (LyokoGuerrier lg)
        {
            foreach (OSTarget os in ProgramConfigREF.GetByEnum(ProgramConfigName.phone).GetOsRestriction_AsArray())
            {
                PrgTelephone telephone = GetAByOS<PrgTelephone>(os, false);
                telephone.OnLiberationCompleted(lg);
            }
        }

        public static void OnBloqueurSet(LyokoGuerrier lg)
        {
            foreach (OSTarget os in ProgramConfigREF.GetByEnum(ProgramConfigName.phone).GetOsRestriction_AsArray())
            {
                PrgTelephone telephone = GetAByOS<PrgTelephone>(os, false);
                telephone.OnBloqueurSet_Local(lg);
            }
        }
        public void OnBloqueurSet_Local(LyokoGuerrier lg)
        {
            Debug.Log("OnBloqueurSet " + lg.nomTraduit + " " + osTarget);
            if (IsOpen(true))
            {
                if(appelLG!=null)
                {
                    Debug.Log("OnBloqueurSet call Update ActionCard");
                    // The action card is on for any caller except jeremie.
                    UpdateActionCard(appelLG != VarG.jeremie ? true : false);
                }
            }
            
        }

        #region startOpen

        public override void OnGraphCreated()
        {
            graph.OnInit();
            // The guard keeps a recreated graph from adding the same instance twice.
            if (!instanceList.Contains(this))
            {
                instanceList.Add(this);
            }
        }
        #endregion

		#region Modifiers

		#region ACTIONS

		public void AutoComposer(string a)
		{
			// More than 10 characters is rejected, as a full number formats from 10 digits.
			if (a.Length > 10)
			{
				MSG.PrintIncorrect();
				return;
			}

			// Hangs up, hides the list and clears the display before dialing starts.
			Raccrocher();
			graph.DesaffListe();
			graph.txtnumero.text = "";

			autoComposeNumber = a;
			// Resetting the timer starts the dialing that UpdateTimersFast performs.
			T_PhoneAutoCompose.Reset();

			PushFront();
		}

		public static void RazALL(bool fromFENLEREN)
		{
			// Clears the registry unless the reset comes from FENLEREN.
			if (!fromFENLEREN)
			{
				instanceList.Clear();
			}
		}
		public static void UpdateTimersFast_ALL()
		{
			foreach (PrgTelephone prg in instanceList)
				prg.UpdateTimersFast();
		}
		public static void UpdateTimers_ALL()
		{
			foreach (PrgTelephone prg in instanceList)
				prg.UpdateTimers();
		}
		public override void UpdateTimersFast()
        {
            if (!IsOpen())
                return;

            // Example: "0612" dials 0, 6, 1 and 2 on four ticks, then the empty case presses the
            // call button.
            if (T_PhoneAutoCompose.TryDecrement())
            {
                if (autoComposeNumber.Length > 0)
                {
                    string a = autoComposeNumber.Substring(0, 1);
                    autoComposeNumber = autoComposeNumber.Remove(0, 1);
                    Telephone_boutonNum(int.Parse(a), true);
                }
                else
                {
                    // Stops the timer and presses code 12, which plays a tone and calls Decroche.
                    T_PhoneAutoCompose.Stop();
                    Telephone_boutonNum(12, false);
                }
            }
        }
        public override void UpdateTimers()
        {
            if (!IsOpen())
                return;
            
            // During a call, a blocked caller shows the liberation system and the locate label is
            // shown; with no call the label is empty.
            if (appelLG!=null)
            {
                if (appelLG.blockingProfile.GetBloqueur() != null)
                {
                    graph.phoneLiberationSystem.gameObject.SetActive(true);
                } 
                graph.locateTxt.text = MSG.GetWord("verbelocaliser");
            }
            else
            {
                graph.locateTxt.text = "";
            }
        }
        #endregion

        #region SC Envgine calls

        public override void OnOpenCall()
        {
            graph.audioSources[0].mute = true;
            graph.InitQuickPhoneButtons();
        }
		public override void OnOpenStarted(bool direct)
		{
            // Snaps the portrait away and stops any unfinished auto-dial, then applies the jammer
            // state chosen earlier.
            RemoveSlidePortraitDirectly();

            T_PhoneAutoCompose.Stop();

            graph.SetNoiseJammer(jammer);
        }

        public override void OnCloseStarted(bool direct = false)
        {
            // Closing clears readyTofree and completes the voice procedure before the hang-up in
            // OnCloseFinished.
            readyTofree = false;

            mvoiceProc.Complete();
        }

        public override void OnCloseFinished()
        {
            // Hangs up without animation, then drops any voice imitation.
            Raccrocher(true);
            
            DeleteImitation();
        }



        #endregion

        #region button Call

        public void Telephone_boutonNum(int a = 0, bool forceSelect = false)
        {
            // Codes 0 to 9 are digits shown as indicators; 10 is '#', 11 '*', 12 call, 13 delete,
            // 14 hang up, 15 jammer, 16 and 18 show and hide the list, 17 voice doc, 20 locate, 30
            // SOS.
            if (a < 10)
            {
                telephoneindic = a.ToString();
                graph.AddIndicator();
            }

            switch (a)
            {
                case 0:
                case 4:
                case 8:
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneBip1);
                    break;
                case 1:
                case 5:
                case 7:
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneBip2);
                    break;
                case 2:
                case 6:
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneBip3);
                    break;
                case 3:
                case 9:
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneBip4);
                    break;
                case 10:
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneBip6);
                    telephoneindic = "#";
                    graph.AddIndicator();
                    break;
                case 11:
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneBip6);
                    telephoneindic = "*";
                    graph.AddIndicator();
                    break;
                case 12:
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneBip6);
                    Decroche();
                    break;
                case 13:
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneBip6);

                    // For example, a 4-character text drops to 2 characters, a 5-character text to
                    // 4, and an empty text stays unchanged.
                    int temp = graph.txtnumero.text.Length;
                    if (temp == 3 || temp == 4 || temp == 6 || temp == 7 || temp == 9 || temp == 11 || temp == 12)
                        graph.txtnumero.text = graph.txtnumero.text.Substring(0, graph.txtnumero.text.Length - 2);
                    else if (temp > 0)
                        graph.txtnumero.text = graph.txtnumero.text.Substring(0, graph.txtnumero.text.Length - 1);
                    break;
                case 14:
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneBip6);
                    Raccrocher();
                    break;
                case 15:
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneBip6);
                    Switcherbrouilleur();
                    break;
                case 16:
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonPhoneDisplayList);
                    graph.AffListeNumeros();
                    break;
                case 17:
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneBip5);
                    GetAByClosestOS<PrgVoiceDoc>().ExecuteOrClose();
                    break;
                case 18:
                    ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonPhoneHideList);
                    graph.DesaffListe();
                    break;
                case 20:
                    // Locating needs an active call and a displayed telecom monitor; it centres
                    // the map on the caller's guide and clicks the first matching portrait.
                    if (appelLG != null)
                    {
                        PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneBip5);
                        if (GetA_SC<PrgGMap>(false).graph.monitorTelecom.IsDisplayed() == false)
                            PrgGMap.Msg_TelecomPasAffiche();
                        else
                        {
                            GetA_SC<PrgGMap>(false).Centrer(PhoneGuide.Get(appelLG.character.ToString()).gameObject);
                            foreach (PortraitPhoneLoc portLoc in PortraitPhoneLoc.liste)
                            {
                                if (portLoc.lg == appelLG)
                                {
                                    PortraitPhoneLoc.SimulateClick(portLoc.lg, false);
                                    break;
                                }
                            }
                        }
                    }

                    break;
                case 30:
                    // A blocked caller returns early, which skips button selection and Ajuster.
                    if (appelLG.blockingProfile.GetBloqueur() != null)
                    {
                        return;
                    }

                    // Sends the SOS, plays its sound, refreshes the SOS button, then hangs up.
                    appelLG.CallToHelp();

                        ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneSmsSendSOS);
                    graph.UpdateSosBtn();

                    Raccrocher();
                    break;
            }

			// The button list is indexed by the same code a.
			if(forceSelect)
				graph.buttonList[a].GetComponent<Button>().Select();

            graph.Ajuster();
        }

        public void Decroche()
        {
            // Clears the previous call before searching.
            appel = "";
            appelLG = null;

            Debug.Log("decroche");

            foreach (LyokoGuerrier lg in LyokoGuerrier.listeLG)
            {
                // The loop has no break, so every character with a matching number is handled;
                // e.g. telephoneNumInt 612345678 formats as "06-12-34-56-78".
                if (lg.IsAvailableForCall() && graph.txtnumero.text == string.Format("{0:00-00-00-00-00}", lg.telephoneNumInt))
                {
                    Debug.Log("finding phone...");

                    // jeremie does not answer unless the player owns that inventory item.
                    if (lg == VarG.jeremie && !InventoryManager.IsItemInstancePossessed(Inv.GPSCLI, SwapID.A_Usb_TuDoIt))
                    {
                        BubbleThoughtManager.Call(BubbleT.nonParle_ouilah);
                        PrintWord("noreponse", MSGcolor.rouge);
                        UpdateActionCard(false);
                        return;
                    }
                        
                    // The character must be in the team, conscious, not lost, not at the front,
                    // transferring, transferred or scanned, and on Earth.
                    if (lg.IsInTeam()
                        && !lg.IsUnconscious()
                        && !lg.IsPerdu()
                        && !lg.IsFront()
                        && !lg.IsWanabeTransf()
                        && !lg.IsTransf()
						&& !lg.IsScan()
                        && lg.IsOnEarth())
                    {
                        Debug.Log("find phone, show portrait");
                        appel = lg.character.ToString();
                        appelLG = lg;
                        // Killing the running tween first stops a hide slide from overriding this
                        // one; y 0 shows the portrait and y 85 hides it.
                        graph.slidePortrait.transform.DOKill();
                        graph.slidePortrait.transform.DOLocalMoveY(0, 0.3f);
                        graph.slidePortrait.GetComponent<Image>().sprite = DataLoader.GetByKey(DataDictionaryLabel.potraitPhone, lg.character.ToString());

                        
                        graph.animator.Play("PhoneHoverBipping");

                        if (appelLG == VarG.jeremie)
                        {
                            Singleton<BanqueSonore>.Instance.sourceWholeGame.PlayOneShot(Singleton<BanqueSonore>.Instance.data.phoneJeremy);
                            BubbleThoughtManager.Call(BubbleT.bBip);
                        }

                        UpdateActionCard(appelLG != VarG.jeremie ? true : false);
                    }
                    else
                    {
                        PrintWord("noreponse", MSGcolor.rouge);
                        UpdateActionCard(false);
                    }
                }
            }
            // Refreshes the locate label for the new call state.
            UpdateTimers();
        }

        #endregion

        public void SetVoicePortrait_fromAnim()
        {
            // The anim event needs the voice chosen in ChangeVoix to still exist.
            if (imitationVoix == null)
                throw new System.Exception("erreur anim, la voix à été supprimée avant la fin de l'anim");

            graph.SetVoicePortrait_fromAnim(imitationVoix);
            // Clearing the flag lets ChangeVoix accept the next voice.
            voiceLoad = false;
        }

        public void ChangeVoix(VoixAppel voix)
        {
            // Ignored while a voice is loading or when it is already chosen.
            if (voiceLoad || imitationVoix == voix)
                return;

            DeleteImitation();

            // A null voice leaves no imitation and plays the idle animation.
            if (voix != null && !voiceLoad)
            {
                imitationVoix = voix;
                voiceLoad = true;
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonMvoiceNext);

                graph.mvoix_animator.Play("mvoix_init");
            }
            else
            {
                graph.mvoix_animator.Play("mvoix_idle");
            }
        }

        public void UpdateSosBtn()
        {
            if(IsOpen())
                graph.UpdateSosBtn();
        }

        public void Raccrocher(bool direct = false)
        {
            // A closed phone keeps its call state untouched.
            if (!IsOpen())
                return;

            graph.txtnumero.text = "";
            appel = "";
            appelLG = null;
            // Clears the static indicator shared by every phone instance.
            telephoneindic = "";

            Debug.Log("raccrocher | direct=" + direct);

            // direct snaps the portrait to y 85; otherwise it slides there in 0.3 seconds.
            if (direct)
            {
                RemoveSlidePortraitDirectly();
            }
            else
            {
                graph.slidePortrait.transform.DOKill();
                graph.slidePortrait.transform.DOLocalMoveY(85f, 0.3f);
            }
            graph.animator.Play("PhoneIdle");

            // Hanging up also closes the voice panel and turns the action card off.
            CallMvoix(false);
            UpdateActionCard(false);
        }

        public void RemoveSlidePortraitDirectly()
        {
            Debug.Log("RemoveSlidePortraitDirectly");
            graph.slidePortrait.transform.DOKill();
            // Only y changes; x and z keep their values.
            graph.slidePortrait.transform.localPosition = new Vector3(graph.slidePortrait.transform.localPosition.x, 85f, graph.slidePortrait.transform.localPosition.z);
            Debug.Log("graph.slidePortrait.transform.localPosition.Y " + graph.slidePortrait.transform.localPosition);
        }

        /// <summary>
        /// Matches calls by name string in appel.
        /// </summary>
        public static void OnTransferEvent(string nomLG)
        {
            foreach (PrgTelephone prg in instanceList)
            {
                if (prg.appel == nomLG)
                {
                    prg.Raccrocher();
                }
            }
        }
        /// <summary>
        /// Matches calls by character reference in appelLG.
        /// </summary>
        public static void OnTransferEvent(LyokoGuerrier _lg)
        {
            foreach (PrgTelephone prg in instanceList)
            {
                if (prg.appelLG == _lg)
                {
                    prg.Raccrocher();
                }
            }
        }

        public void CompleteLiberation()
        {
            // Needs an active call; unblocks the caller's blocking profile.
            appelLG.blockingProfile.Debloquer(true);
        }
		public void OnLiberationCompleted (LyokoGuerrier lg)
		{
            // Only a phone that is open and whose current call is that character reacts.
            if (IsOpen() && appelLG == lg)
            {
                CallMvoix(false);
                UpdateActionCard(false);
                // Silences and stops the second audio source before hanging up.
                graph.audioSources[1].mute = true;
                graph.audioSources[1].Stop();
                Raccrocher();
            }
        }

		public void UpdateActionCard(bool onOFF)
		{
            graph.UpdateActionCard(onOFF, appel, appelLG);
		}


		/// <summary>
		/// With auto true, onOFF is replaced by the opposite of the panel's current state, so the
		/// call toggles it.
		/// </summary>
		public void CallMvoix(bool auto = true, bool onOFF = false)
		{
			if (IsOpen(true))
			{
				if(auto)
					onOFF = !graph.annexeMvoix.gameObject.activeSelf;

				if (onOFF)
				{
					if (!graph.annexeMvoix.gameObject.activeSelf)
					{
						voiceLoad = false;
						graph.annexeMvoix.gameObject.SetActive(true);
						graph.annexeMvoix.PlayOpen(false, null, null);
						// Opening starts the procedure on this OS and drops any earlier imitation.
						mvoiceProc.Start(true, osTarget);
						DeleteImitation();
					}
					else
						mvoiceProc.MsgAlreadyStarted();
				}
				else
				{
					if (graph.annexeMvoix.gameObject.activeSelf)
					{
						DeleteImitation();
						voiceLoad = false;
						graph.annexeMvoix.PlayClose(false);
						mvoiceProc.Complete();
					}
				}
			}
			else
			{
				// On a closed phone, nothing toggles; a message is shown if opening was asked or
				// the panel is active.
				if (onOFF || graph.annexeMvoix.gameObject.activeSelf)
				{
					PrintWord("phoneNotOpen", MSGcolor.rouge);
				}
			}
		}



		public void DeleteImitation()
		{
			readyTofree = false;
			imitationVoix = null;
			graph.OnImitationDeleted();
		}


		/// <summary>
		/// The new jammer state reaches the graph on the next OnOpenStarted.
		/// </summary>
		public void Switcherbrouilleur()
		{
			jammer = !jammer;
			PrintText(MSG.GetWord("phoneJammingENAB").Replace("[ENAB]", MSG.TranslateEnabDisab(jammer)));
		}
		#endregion
	}
}
