/*
 * Drives the pupitre transfer bar. The bar slides up to allow transfers, then deals five character
 * cards in a loop until the card for the chosen warrior reaches the top. All methods share static
 * state: movedUp, the two moving flags, LGrecherche and looping. Initialisation must run first,
 * because every other method uses graph and gg. The usual order is: MoveTransfBar raises the bar,
 * CheckEndMove turns looping on, and PreparerTransfert picks a warrior and deals cards.
 * CallNextCard and CarteIsOnTopTransf are reached through ProgramsBridge. Finally MoveTransfBar
 * lowers the bar and CheckEndMove calls Raz.
 */
using System.Collections.Generic;
using DG.Tweening;
using IFSCL.RealWorld;
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using System.Linq;
using JetBrains.Annotations;
using UnityEngine.SceneManagement;
using IFSCL.Database;

namespace IFSCL.Programs
{
    public static class TransferBar
    {
        #region static fields and methods
        /// <summary>
        /// True only while the 1 s upward tween runs. CheckEndMove and Raz clear both moving flags,
        /// and MoveTransfBar ignores calls while either flag is set.
        /// </summary>
        public static bool isMovingUp = false;
        public static bool isMovingDown = false;
        /// <summary>
        /// True once the bar has finished rising, and stays true until Raz. MoveTransfBar reads it
        /// to choose a direction, and PreparerTransfert refuses to work while it is false.
        /// </summary>
        public static bool movedUp = false;

        public static TransferBarGraph graph;

        /// <summary>
        /// Warrior whose transfer is being prepared. CarteIsOnTopTransf compares each top card's
        /// LGref against it, and it is cleared when the bar lowers or resets.
        /// </summary>
        public static LyokoGuerrier LGrecherche;

        /// <summary>
        /// Index of the last card that matched LGrecherche at the top; Raz sets it back to 0.
        /// </summary>
        private static int lastCardIndexOnTop;
        
        /// <summary>
        /// The five cards in slot order; CallNextCard cycles through these positions as indexes.
        /// </summary>
        public static List<CarteGraph> cartes = new List<CarteGraph>();

        /// <summary>
        /// RectTransform of graph, cached by Initialisation and moved by the slide tweens.
        /// </summary>
        private static RectTransform gg;
        
        /// <summary>
        /// Procedure activity shown on the pupitre while the bar works. Lowering the bar starts it,
        /// and Raz and CheckEndMove complete it.
        /// </summary>
        private static readonly ProgramActivity transfProc = new ProgramActivity
        (
            OSTarget.pupitre,
            ActivityKind.procedure,
            () => MSG.GetWord("transfertBar")
        );

        /// <summary>
        /// Runs once after assemblies load and before any scene, so the bridge delegates exist
        /// early. The lambda that uses graph reads it only when invoked, so Initialisation must
        /// have run by then.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.transferBarInitialisation = TransferBar.Initialisation;
            ProgramsBridge.transferBarGraphUpdateOpenedWindowsStat = () => graph.UpdateOpenedWindowsStat();
            ProgramsBridge.transferBarOnCutsceneInterruption = OnCutsceneInterruption;
            ProgramsBridge.transferBarAffichage = TransferBar.Affichage;
            ProgramsBridge.transferBarCarteIsOnTop = c => TransferBar.CarteIsOnTopTransf((CarteGraph)c);
            ProgramsBridge.transferBarCallNextCard = TransferBar.CallNextCard;
            ProgramsBridge.transferBarCartes =
                () => cartes.ConvertAll<MonoBehaviour>(_c => _c);
        }

        /// <summary>
        /// Binds graph and its RectTransform from the pupitre scene and rebuilds the card list.
        /// Cards are activated with clicks disabled, then Raz hides them again, and both the frame
        /// and the whole bar start hidden.
        /// </summary>
        public static void Initialisation()
        {
            graph =  PupitreSc.instance.transferBar.GetComponent<TransferBarGraph>();
            gg = graph.GetComponent<RectTransform>();
            // Clearing first keeps a repeated initialisation from adding the cards twice.
            cartes.Clear();
            cartes.AddMany(
                graph.cartetransf1,
                graph.cartetransf2,
                graph.cartetransf3,
                graph.cartetransf4,
                graph.cartetransf5
            );
            foreach (CarteGraph _cg in cartes)
            {
                _cg.gameObject.SetActive(true);
                _cg.DisableClick();
            }
            Raz();
            graph.cadreTransf.SetActive(false);
            graph.gameObject.SetActive(false);
        }
        #endregion static fields and methods

        public static void OnCutsceneInterruption()
        {
            
        }

        /// <summary>
        /// Clears the wannaBeTransf list
        /// </summary>
        public static void InterruptProcedures()
        {
            VarG.wanabeTransfListe.Clear();
        }

        /// <summary>
        /// Acts only when the bar exists and is hidden, so repeated calls don't restart the
        /// animation. Unless direct is set, the bar jumps to x = -1300 fully transparent, then
        /// slides to 0 and fades to opaque over 1 s. The buttons are initialised in both cases.
        /// </summary>
        public static void Affichage(bool direct = false)
        {
            if (graph && !graph.gameObject.activeSelf)
            {
                graph.gameObject.SetActive(true);
                if (!direct)
                {
                    // A zero-duration tween places the bar off-screen at once, before the visible
                    // slide starts.
                    gg.DOAnchorPos(new Vector2(-1300f, 0f), 0f);
                    graph.GetComponent<CanvasGroup>().alpha = 0f;
                    gg.DOAnchorPos(new Vector2(0f, 0f), 1f).SetEase(Ease.InOutSine);
                    graph.GetComponent<CanvasGroup>().DOFade(1f, 1f).SetEase(Ease.InOutSine);
                }
                graph.InitBtns();
                
            }
        }

        /// <summary>
        /// Returns the bar to its lowered, idle state. The bar is sent behind its siblings at y =
        /// 0, the flags and LGrecherche are cleared, and btca is hidden. Every card is hidden and
        /// reset with its animation speed back to 1. The transfer frame is hidden only when
        /// fromFenleren is true.
        /// </summary>
        public static void Raz(bool fromFenleren = false)
        {
            //Do not refresh stuff if the application is quitting
            if (VarG.isQuittingApplication) return;
            
            graph.PushBack();
            movedUp = false;
            transfProc.Complete(true);
            isMovingUp = false;
            isMovingDown = false;
            LGrecherche = null;
            lastCardIndexOnTop = 0;
            gg.anchoredPosition = new Vector2(0f, 0f);
            graph.btca.SetActive(false);
            foreach (CarteGraph cg in cartes)
            {
                cg.gameObject.SetActive(false);
                cg.RAZ();
                // Undoes the speed-0 freeze applied by CarteIsOnTopTransf.
                cg.anim.speed = 1f;
            }

            if (fromFenleren)
            {
                graph.cadreTransf.SetActive(false);
            }
        }

        /// <summary>
        /// Handles a card reaching the top. If its LGref is the sought warrior, the frame plays its
        /// confirm state and every card animator freezes at speed 0. The card's index is stored and
        /// a sound plays: the lost sound when the warrior is lost or totally xanafied, otherwise
        /// the final one. Any other card only plays its distribute-end state.
        /// </summary>
        public static void CarteIsOnTopTransf([NotNull] CarteGraph cg)
        {
            // The null check stops an empty card from matching while LGrecherche is also null.
            if (cg.LGref != null && cg.LGref == LGrecherche)
            {
                Debug.Log("LGrecherche:" + LGrecherche.nomTraduit +"  thisCGindex:" + cg.indexInBarreTransf + "  lastCGIndex:" + lastCardIndexOnTop);
                graph.cadreTransf.GetComponent<Animator>().Play("cadreTransfConfirm", 1, 0f);
                cg.anim.Play("carteGraph_distributeEnd", -1, 0f);
                foreach (CarteGraph carteGraph in cartes)
                {
                    carteGraph.anim.speed = 0f;
                }
                lastCardIndexOnTop = cg.indexInBarreTransf;
                if (LGrecherche.IsPerdu() || LGrecherche.controle == XanaControlStatus.TotalityXanafied)
                {
                    graph.audioSource.PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonTransfChoixLost);
                }
                else
                {
                    graph.audioSource.PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonTransfChoixFin);
                }
            }
            else
            {
                cg.anim.Play("carteGraph_distributeEnd", -1, 0f);
            }
        }

        /// <summary>
        /// Toggles the bar between lowered and raised. It refuses while the special transfer story
        /// flag is on, raising an anomaly if withFeedback is set. It also refuses when the
        /// pupitre's Lyoko connection is not established, printing a red message if withFeedback is
        /// set. It does nothing while a slide is already running.
        /// </summary>
        public static void MoveTransfBar(bool withFeedback = true)
        {
            if (StoryConstantREF.GetByEnum(StoryConstantType.SpecialIsTransferring).IsOn())
            {
                if (withFeedback)
                {
                    PrgAnomaly.ExecuteComposite(AnomalyString.TransferIsPreventingShutdown);
                }
                return;
            }
            if (ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.pupitre, false).GetStatus() != ConnexionStatus.ConnectedToLyoko)
            {
                if (withFeedback)
                {
                    MSG.PrintText(VarG.twoPointsIndispo + MSG.GetWord("connexionLyoko") +" " +
                                  MSG.GetWord("noinit"), OSTarget.pupitre, MSGcolor.red);
                }
                return;
            }
            if (!isMovingUp && !isMovingDown)
            {
                graph.PushFront();
                graph.OnTransfBarMove_AndUp();
                // movedUp gives the current position: if the bar is raised, this call lowers it.
                if (movedUp)
                {
                    //Move Down
                    isMovingDown = true;
                    // Lowering starts the procedure activity, opens every scanner, forgets the
                    // sought warrior, stops the card loop and unfreezes the cards.
                    transfProc.Start(true, OSTarget.pupitre);
                    Scanner.OpenAll();
                    LGrecherche = null;
                    looping = false;
                    foreach (CarteGraph cg in cartes)
                    {
                        cg.anim.speed = 1f;
                    }
                    // The reverse frame animation and end sound play only if a transfer frame was
                    // showing.
                    if (graph.cadreTransf.activeSelf)
                    {
                        graph.cadreTransf.GetComponent<Animator>().Play("cadreTransfReverse", -1, 0f);
                        graph.audioSource.PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonTransfEnd);
                    }
                    BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.transfBarSlideOut);

                    // Slides to y = 0 over 1 s, snapping to whole pixels; CheckEndMove runs once
                    // the tween completes.
                    gg.DOAnchorPos(new Vector2(0f, 0f), 1f, true).SetEase(Ease.InOutSine).OnComplete(CheckEndMove);
                    
                }
                else
                {
                    //Move up
                    isMovingUp = true;
                    
                    BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.transfBarSlideIn);
                    
                    // Raising slides to y = 200 over 1 s; the bar is not marked raised until
                    // CheckEndMove runs.
                    gg.DOAnchorPos(new Vector2(0f, 200f), 1f, true).SetEase(Ease.InOutSine).OnComplete(CheckEndMove);
                    
                }
            }
        }

        /// <summary>
        /// Completion callback for both slide tweens. After lowering, Raz clears movedUp and the
        /// result is saved with a message. After raising, movedUp and looping are set. The second
        /// check reads movedUp after that change, so a finished lowering ends in OnTransfBarDown
        /// and a finished raise ends in OnTransfBarMove_AndUp.
        /// </summary>
        private static void CheckEndMove()
        {
            isMovingDown = false;
            isMovingUp = false;
            if (movedUp)
            {
                Raz();
                transfProc.Complete(true);
                MSG.PrintText(MSG.GetWord("transfsave"));
            }
            else
            {
                movedUp = true;
                looping = true;
                RAZ.TransfertsMIN_NoClear();
            }
            if (movedUp)
            {
                graph.OnTransfBarMove_AndUp();
            }
            else
            {
                graph.OnTransfBarDown();
            }
        }

        /// <summary>
        /// Public entry for moving the bar. Unlike MoveTransfBar, it reports the procedure in
        /// progress in red on the OS in use instead of silently ignoring the call.
        /// </summary>
        public static void TryMoveBar()
        {
            if (isMovingUp || isMovingDown)
            {
                MSG.PrintText(
                    ProgramsF.StringPasDispo() + " - " + transfProc.StringInProgress(),
                    Pupitre.GetCurrentlyUsedOS(), MSGcolor.red);
                return;
            }
            MoveTransfBar();
        }
        
        /// <summary>
        /// Deals the card after previousCardIndex, wrapping back to the first card, and does
        /// nothing once looping is off. The dealt card is made transparent and activated, and its
        /// distribute animation restarts from 0.
        /// </summary>
        public static void CallNextCard(int previousCardIndex)
        {
            if (!looping)
            {
                return;
            }
            // Equivalent to previousCardIndex + 1 < cartes.Count. With five cards, index 3 deals
            // card 4. Index 4 gives 6 > 6, which is false, so card 0 is dealt next.
            if (cartes.Count + 1 > previousCardIndex + 2)
            {
                cartes[previousCardIndex + 1].GetComponent<CanvasGroup>().alpha = 0f;
                cartes[previousCardIndex + 1].gameObject.SetActive(true);
                cartes[previousCardIndex + 1].anim.Play("carteGraph_distribute", -1, 0f);
                return;
            }
            cartes[0].GetComponent<CanvasGroup>().alpha = 0f;
            cartes[0].gameObject.SetActive(true);
            cartes[0].anim.Play("carteGraph_distribute", -1, 0f);
        }
        
        /// <summary>
        /// Prepares the transfer of the warrior named nomperso. Checks run in order, and the first
        /// failure returns, usually with a red message. They fail if the bar is not raised, or a
        /// virtualisation procedure is active. The warrior fails if already virtualised,
        /// devirtualising, already waiting or transferred, stuck between worlds, or too tired
        /// (unless lost). The warrior also fails if being scanned, totally xanafied, unconscious,
        /// in the locker or not available. No usable scanner also fails. Only after the cards are
        /// rebuilt is a warrior who is not lost queued.
        /// </summary>
        public static void PreparerTransfert( string nomperso)
        {
            if (!movedUp)
            {
                transfProc.MsgNotStarted();
                return;
            }
            if (GestionnaireProcedures.virt.IsActivated())
            {
                GestionnaireProcedures.virt.Msg_en_cours();
                return;
            }
            LyokoGuerrier _lg = LyokoGuerrier.GetByName(nomperso);
            if (_lg.IsVirt())
            {
                MSG.PrintText(MSG.GetWord("transfimpo")+VarG.twoPoints+_lg.nomTraduit+" "+MSG.GetWord("deja")+" "+MSG.GetWord("virtV"), OSTarget.pupitre, MSGcolor.red);
                return;
            }
            if (_lg.IsInDevirt())
            {
                return;
            }
            if (_lg.IsWanabeTransf())
            {
                MSG.PrintText(MSG.GetWord("transfimpo")+VarG.twoPoints+_lg.nomTraduit+" "+MSG.GetWord("deja")+" "+MSG.GetWord("wanabeTransf"), OSTarget.pupitre, MSGcolor.red);
                return;
            }
            if (_lg.IsTransf())
            {
                MSG.PrintText(MSG.GetWord("transfimpo")+VarG.twoPoints+_lg.nomTraduit+" "+MSG.GetWord("deja")+" "+MSG.GetWord("transferV"), OSTarget.pupitre, MSGcolor.red);
                return;
            }
            if (_lg.IsFront())
            {
                MSG.PrintText(MSG.GetWord("transfimpo")+VarG.twoPoints+_lg.nomTraduit+" "+MSG.GetSentence("bloqueEntreMonde"), OSTarget.pupitre, MSGcolor.red);
                return;
            }
            

            // A lost warrior skips the fatigue check, so it still reaches the card setup below.
            if (!_lg.IsPerdu() && !_lg.CanVirt_ConsideringFatigue())
            {
                MSG.PrintText(_lg.nomTraduit + VarG.twoPoints + MSG.GetWord("cannotRevirtYet"), OSTarget.pupitre, MSGcolor.red);
                return;
            }
            if (_lg.IsScan())
            {
                MSG.PrintText(MSG.GetWord("transfimpo"));
                return;
            }
            if (_lg.controle == XanaControlStatus.TotalityXanafied)
            {
                MSG.PrintText(MSG.GetWord("transfimpo") + VarG.twoPoints +MSG.GetWord("definitiveXanafication"), OSTarget.pupitre, MSGcolor.red);
                return;
            }
            int _scannerIndex = ProgramsF.GetA_SC<PrgScanners>().Return_ScannerUtilisable();
            // 99 from Return_ScannerUtilisable is handled as the case where no scanner can be
            // used.
            if (_scannerIndex == 99)
            {
                MSG.PrintText(MSG.GetWord("scanner")+" "+MSG.GetWord("indispo"), OSTarget.pupitre, MSGcolor.red);
                return;
            }
            if (_lg.IsUnconscious())
            {
                MSG.PrintText(MSG.GetWord("notResponding").Replace("[LW]", _lg.nomTraduit), OSTarget.pupitre, MSGcolor.red);
                return;
            }

            if (_lg.GetLocation(false) == LocationProperty.Locker)
            {
                MSG.PrintText(MSG.GetWord("notResponding").Replace("[LW]", _lg.nomTraduit), OSTarget.pupitre, MSGcolor.red);
                return;
            }

            if (!_lg.IsDisponible())
            {
                return;
            }
            // Every card is reset and the list rebuilt in slot order before cards are reassigned.
            foreach (CarteGraph _cg in cartes)
            {
                _cg.RAZ();
            }
            cartes.Clear();
            cartes.AddMany(
                graph.cartetransf1,
                graph.cartetransf2,
                graph.cartetransf3,
                graph.cartetransf4,
                graph.cartetransf5
            );
            // Each card receives the first team member that can be shown in the bar and is not yet
            // on any card. With three such members, cards 0 to 2 get them in listeLG order and the
            // rest get none here. Lost warriors are greyed, and _cc stamps each card with its slot
            // index.
            int _cc = 0;
            foreach (CarteGraph _cg in cartes)
            {
                foreach (LyokoGuerrier _candidate in LyokoGuerrier.listeLG.Where(_l => _l.IsInTeam() && _l.CanDisplayInTransfBar()))
                {
                    if (!IsThereCardFor(_candidate, cartes))
                    {
                        Debug.Log("Setup CarteGraph:"+_candidate.nomTraduit);
                        _cg.SetLGref(_candidate);
                        _cg.SetToGrey(_candidate.IsPerdu());
                        break;
                    }
                }
                _cg.indexInBarreTransf = _cc;
                _cc++;
            }
            // Walking down to index 1, any card still without an LGref is set to null explicitly
            // and ungreyed; the card at index 0 is not visited.
            for (int _j = cartes.Count - 1; _j > 0; _j--)
            {
                if(cartes[_j].LGref == null)
                {
                    cartes[_j].SetLGref(null);
                    cartes[_j].SetToGrey(false);
                }
            }

            // Checked only after the cards are built, so a lost warrior still appears greyed on
            // the bar but is not queued.
            if (_lg.IsPerdu())
            {
                MSG.PrintText(MSG.GetWord("transfimpo") + VarG.twoPoints + MSG.GetWord("lgPerdu"), OSTarget.pupitre, MSGcolor.red);
                return;
            }

            LGrecherche = _lg;
            // The warrior's character name joins the waiting list that InterruptProcedures clears.
            VarG.wanabeTransfListe.AddMany(
                LGrecherche.character.ToString()
            );
            // A guide already lying inert in a scanner is confirmed in that scanner; otherwise the
            // usable scanner found above is used. GetIn_scanographe is then told which case
            // applies.
            if (LGrecherche.realGuide.isInertInScanner != -1)
            {
                Scanner.GetScanner(LGrecherche.realGuide.isInertInScanner).ConfirmWanabeTransf(LGrecherche.character);
            }
            else
            {
                Scanner.GetScanner(_scannerIndex).ConfirmWanabeTransf(LGrecherche.character);
            }
            
            if (LGrecherche.realGuide)
            {
                LGrecherche.realGuide.GetIn_scanographe( !( LGrecherche.realGuide.isInertInScanner == -1 ));
            }
            
            MSG.PrintText(MSG.GetWord("saveTransf") + " " + LGrecherche.nomTraduit);
            PrgTelephone.OnTransferEvent(LGrecherche.character.ToString());
            GameSituationInformer.instance.OnTransferStarted();
            // An inactive btca means no transfer has started since the last reset. In that case
            // the frame starts and the start sound plays. Every card is hidden and made
            // transparent, and cards already showing first jump their distribute animation to its
            // end. Dealing then begins with card 0 on a delayed animation. Otherwise an earlier
            // pick froze the cards, so the frame confirms again and their speed returns to 1.
            if (!graph.btca.activeInHierarchy)
            {
                graph.btca.SetActive(true);
                graph.cadreTransf.SetActive(true);
                graph.cadreTransf.GetComponent<Animator>().Play("cadreTransfStart", -1, 0f);
                graph.audioSource.PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonTransfDebut);
                foreach (CarteGraph cg in cartes)
                {
                    if (cg.gameObject.activeSelf)
                    {
                        cg.anim.Play("carteGraph_distribute", -1, 1f);
                    }
                    cg.gameObject.SetActive(false);
                    cg.GetComponent<CanvasGroup>().alpha = 0f;
                }
                cartes[0].gameObject.SetActive(true);
                cartes[0].anim.Play("carteGraph_distributeDelayed", -1, 0f);
            }
            else
            {
                graph.cadreTransf.GetComponent<Animator>().Play("cadreTransfConfirm", 1, 0f);
                foreach (CarteGraph carteGraph in cartes)
                {
                    carteGraph.anim.speed = 1f;
                }
            }
            
            // The transition program is told last, after the queue and bar visuals are set.
            PrgTransition transition = ProgramsF.GetA_SC<PrgTransition>();
            transition.OnTransferPrepared();
        }
        
        /// <summary>
        /// True if any card in the list already references _lg; a null _lg matches an empty card.
        /// </summary>
        private static bool IsThereCardFor(LyokoGuerrier _lg, List<CarteGraph> _listeCGG)
        {
            return _listeCGG.Any(c => c.LGref == _lg);
        }
        /// <summary>
        /// While true, CallNextCard keeps dealing. It is set when the bar finishes rising and
        /// cleared when the bar starts lowering.
        /// </summary>
        public static bool looping;
    }
}
