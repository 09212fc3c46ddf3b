/*
 * Runs the scan-card program windows in three kinds (transition, diffvirt and devirt), picking the
 * kind from the config name passed to Init. Static lists and the transCard slot hold the
 * instances, so static entry points and the ProgramsBridge delegates can reach them without a
 * reference. OnGraphCreated gives each card its index and binds its graph. LGselect is the
 * selected LyokoGuerrier; it drives every display call, and SetLG keeps the graph's two sub-cards
 * pointed at it. RazListe empties the registries before a new set of cards is created.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace IFSCL.Programs
{
    /// <summary>
    /// Carte scann virtuelle
    /// Il s'agit de la carte permettant de scanner les LyoGuerriers.
    /// </summary>
    public class PrgScanCard : ProgramsF<FScanCardPrefab>
    {

        /// <summary>
        /// Devirt cards in the order OnGraphCreated ran for them; a card's numero equals its index
        /// here, which GetSpecific relies on.
        /// </summary>
        public static readonly List<PrgScanCard> listeDevirt = new List<PrgScanCard>();
        public static readonly List<PrgScanCard> listeDiffvirt = new List<PrgScanCard>();
        /// <summary>
        /// Index within its kind's list, or 0 for the transition card.
        /// </summary>
        public int numero;
        public IFSCL.LyokoGuerrier LGselect;
        /// <summary>
        /// Set true for every devirt card in OnGraphCreated, so OnOpenFinished then calls Devirt
        /// with LGselect's character name; LGselect must be non-null by then.
        /// </summary>
        public bool typeDevirtSansTransition;                //true si on doit sauter la transition
        /// <summary>
        /// Set by ExecuteDevirtFor, copied into scanEnded when opening finishes, and cleared in
        /// OnCloseFinished.
        /// </summary>
        public bool scannedWhenOpen;                      //true si a été scanné lors d'une ouverture
        public CarteScannType carteType;
        /// <summary>
        /// Single slot: a later transition card replaces an earlier one.
        /// </summary>
        public static PrgScanCard transCard;
        public bool scanEnded;

        /// <summary>
        /// BeforeSceneLoad makes the delegates exist before any scene code can call through the
        /// bridge.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            // Only the transition card is checked here; diffvirt and devirt cards are refreshed
            // through scanCardOnUpdateLgTimer.
            IFSCL.ProgramsBridge.scanCardTransUpdateTimerIfSelectedVisible = delegate (IFSCL.LyokoGuerrier _lg)
            {
                PrgScanCard instance = GetSpecific(CarteScannType.TRANSITION);
                // GetSpecific may return null when no transition card exists, and LGselect may be
                // null; a missing instance is skipped here.
                if (instance != null && instance.LGselect == _lg && instance.IsVisible())
                {
                    instance.UpdateTimerFromLG();
                }
            };
            IFSCL.ProgramsBridge.scanCardOnUpdateLgTimer = delegate (IFSCL.LyokoGuerrier _lg)
            {
                OnUpdateLgTimer(_lg);
            };
            IFSCL.ProgramsBridge.scanCardExecuteDevirtFor = delegate (IFSCL.LyokoGuerrier _lg)
            {
                ExecuteDevirtFor(_lg);
            };
        }

        public override void Init(params object[] args)
        {
            base.Init(args);
            // A config name outside the three cases leaves carteType unchanged.
            IFSCL.ProgramConfigName name = (IFSCL.ProgramConfigName)args[GetNameArgID()];
            switch (name)
            {
                case IFSCL.ProgramConfigName.Scann_transition:
                    carteType = CarteScannType.TRANSITION;
                    transCard = this;
                    break;
                case IFSCL.ProgramConfigName.Scann_DiffVirt:
                    carteType = CarteScannType.DIFFVIRT;
                    break;
                case IFSCL.ProgramConfigName.Scann_Devirt:
                    carteType = CarteScannType.DEVIRT;
                    break;
            }
        }

        public override void OnGraphCreated()
        {
            if (carteType == CarteScannType.DIFFVIRT)
            {
                // numero is the count before Add, so the first card gets 0 and the second gets 1,
                // matching list indices while the list only grows until RazListe.
                numero = listeDiffvirt.Count;
                listeDiffvirt.Add(this);
            }
            if (carteType == CarteScannType.DEVIRT)
            {
                numero = listeDevirt.Count;
                typeDevirtSansTransition = true;
                listeDevirt.Add(this);
            }
            if (carteType == CarteScannType.TRANSITION)
            {
                numero = 0;
            }

            // Both sub-cards are cleared before the graph is bound, so a new card starts with no
            // LyokoGuerrier reference.
            graph.carteChoixBase.SetLGref(null);
            graph.carteDechargement.SetLGref(null);
            graph.SetRef(this);
        }

        // Update info
        public static void OnUpdateLgTimer(IFSCL.LyokoGuerrier _LG)
        {
            // Every visible card of either list showing this LyokoGuerrier is refreshed, not just
            // the first.
            foreach (PrgScanCard element in listeDiffvirt)
            {
                if (element.LGselect == _LG && element.IsVisible()) { element.UpdateTimerFromLG(); }
            }
            foreach (PrgScanCard element in listeDevirt)
            {
                if (element.LGselect == _LG && element.IsVisible()) { element.UpdateTimerFromLG(); }
            }
            // transCard is only set when a transition card has been initialised, and RazListe sets
            // it back to null, so this line is skipped when no transition card exists.
            if (transCard != null && transCard.LGselect == _LG && transCard.IsVisible()) { transCard.UpdateTimerFromLG(); }
        }


        /// <summary>
        /// Retourne la carte scann en fonction de son type
        /// </summary>
        /// <param name="cst">Le type de scann</param>
        /// <param name="_id">L'identifiant de sa cssv si on demande un type différent de la transition.</param>
        public static PrgScanCard GetSpecific(CarteScannType cst = default(CarteScannType), int _id = 0)
        {
            // The DIFFVIRT and DEVIRT cases index the list directly, so an _id outside the list
            // throws ArgumentOutOfRangeException instead of reaching the error log below.
            switch (cst)
            {
                case CarteScannType.TRANSITION:
                    return transCard;
                case CarteScannType.DIFFVIRT:
                    return listeDiffvirt[_id];
                case CarteScannType.DEVIRT:
                    return listeDevirt[_id];
            }

            Debug.LogError("cannot find specific carteScann " + cst.ToString());
            return null;
        }

        public override void ManualCloseWinOnCondition()
        {
            // The transition card cannot be closed by hand; it prints the unavailable message
            // instead.
            if (carteType != CarteScannType.TRANSITION) { base.ManualCloseWinOnCondition(); }
            else
            {
                PrintWord("fermetureIndispo", IFSCL.MSGcolor.INDISPO);
            }
        }

        /// <summary>
        /// Clearing resets numbering, so the next card created gets numero 0 again.
        /// </summary>
        public static void RazListe()
        {
            listeDevirt.Clear();
            listeDiffvirt.Clear();
            transCard = null;
        }


        public void SetTheParent(GameObject gb)
        {
            // Only the transition card is reparented; other kinds ignore the call.
            if (carteType == CarteScannType.TRANSITION)
            {
                fGameObject.transform.SetParent(gb.transform);
            }
        }

        public override void OnOpenCall()
        {
            graph.anim.enabled = false;
        }
        public override void OnOpenStarted(bool direct)
        {
            scanEnded = false;
        }
        public override void OnOpenFinished(bool direct)
        {
            // scanEnded is true only if ExecuteDevirtFor marked the card before it opened.
            scanEnded = scannedWhenOpen;

            graph.OnOpenFinishedSet(LGselect, scannedWhenOpen);

            if (typeDevirtSansTransition)
            {
                Devirt(LGselect.character.ToString());
            }

            if (carteType == CarteScannType.TRANSITION)
            {
                // The transition card opens minimised when the transition program's graph says the
                // card should be reduced, the same test TransitionWindowUpdate receives.
                if (ProgramsF.GetA_SC<PrgTransition>(false).graph.ShouldCardBeReduced())
                {
                    Minimiser();
                }
            }
        }
        public override void OnCloseFinished()
        {
            // Clearing both makes the next open start unscanned and with no LyokoGuerrier.
            scannedWhenOpen = false;
            LGselect = null;
        }

        public void Scanner(IFSCL.LyokoGuerrier _LG)
        {
            scanEnded = false;
            SetLG(_LG);

            // Fixed values are shown while the scan runs; UpdateTimerFromLG replaces them with
            // real stats.
            graph.SetCaracs(100, 8, 100, 100);
            graph.OnScanCalled(LGselect);
        }
        

        public void UpdateTimerFromLG()
        {
            // Three states: at the front every stat is zero; while virtualised the live guide
            // stats and effects are shown; otherwise the last saved PV and AP.
            if (LGselect.IsFront())
            {
                graph.SetCaracs(0, 0, 0, 0, 0, null, false);
            }
            else if (LGselect.IsVirt())
            {
                graph.SetCaracs(LGselect.GetGuide().PV, LGselect.GetGuide().battleProfile.AP, LGselect.GetGuide().SEA_SHIELD, LGselect.GetGuide().HULL, 0, LGselect.GetGuide().battleProfile.battleEffects, LGselect.GetGuide().hasUnstableVirt);
            }
            else
            {
                graph.SetCaracs(LGselect.virtualProtocols.lastSavedPV, LGselect.virtualProtocols.lastSavedAP);
            }
        }

        public void AffAuto()
        {
            Debug.Log("cartescann - AffAuto");
            // A null LyokoGuerrier, or one that is neither scanned, virtualised nor at the front,
            // falls through to the blue unfilled display.
            if (LGselect != null)
            {
                if (LGselect.IsScan() || LGselect.IsVirt() || LGselect.IsFront())
                {
                    AffAlreadyScanned();
                    return;
                }
            }

            AffNotFilledBlue();
        }
        public void AffNotFilledBlue()
        {
            Debug.Log("cartescann - AffNotFilledBlue");
            scanEnded = false;
            graph.AffToScan(LGselect);
            PlayOneShot(IFSCL.Singleton<IFSCL.BanqueSonore>.Instance.data.scanCardAppearTransition);
        }
        /// <summary>
        /// Same as the overload above but sets the LyokoGuerrier first, so the graph and sub-cards
        /// see it.
        /// </summary>
        public void AffNotFilledBlue(IFSCL.LyokoGuerrier andSet)
        {
            Debug.Log("cartescann - AffNotFilledBlue_AndSet");
            SetLG(andSet);
            scanEnded = false;
            graph.AffToScan(LGselect);
            PlayOneShot(IFSCL.Singleton<IFSCL.BanqueSonore>.Instance.data.scanCardAppearTransition);
        }
        public void AffAlreadyScanned()
        {
            scanEnded = true;
            graph.AffAlreadyScanned(LGselect);
        }
        public void AffDirectScann(IFSCL.LyokoGuerrier _LG)
        {
            // Marked ended at once, since this display skips the scan step and plays the devirt
            // appearance from its start.
            scanEnded = true;
            SetLG(_LG);
            graph.anim.Play("carteGraphVirt_appearDevirt", -1, 0);
        }

        public void ChargeVirt(IFSCL.LyokoGuerrier _LG)
        {
            SetLG(_LG);
            // Normalized time 1 starts the state at its end, so the charge bar shows as full at
            // once.
            graph.sbCharge.Play("sbCharge_virt", -1, 1);
            SetLG(_LG);
        }

        public void UpdateCurrentCard()
        {
            // With no selection the sub-card references are left as they are, whereas SetLG(null)
            // would clear them.
            if (LGselect == null) { return; }
            graph.carteChoixBase.SetLGref(LGselect);
            graph.carteDechargement.SetLGref(LGselect);
        }
        void SetLG(IFSCL.LyokoGuerrier _LG)
        {
            LGselect = _LG;
            graph.carteChoixBase.SetLGref(LGselect);
            graph.carteDechargement.SetLGref(LGselect);
        }


        public override void Raz_FromRestart()
        {
            LGselect = null;
            graph.Raz_FromRestart(carteType);
        }

        public void Devirt(string nom)
        {
            // The name lookup result is used as is, and the graph gets the same LyokoGuerrier.
            SetLG(IFSCL.LyokoGuerrier.GetByName(nom));
            graph.OnDevirt(LGselect);
        }

        public static void ExecuteDevirtFor(IFSCL.LyokoGuerrier LG)
        {
            // The break limits this to the first open devirt card; when none is open only the
            // message below is printed.
            foreach (PrgScanCard element in listeDevirt.Where(_action => _action.etat == IFSCL.OpenCloseStatus.OPEN))
            {
                // Order matters: the reset clears the old selection, scannedWhenOpen is set before
                // Execution, and OnOpenFinished copies it into scanEnded and passes it to the
                // graph.
                element.Raz_FromRestart();
                element.scannedWhenOpen = true;
                element.SetLG(LG);
                element.Execution(true, false);
                element.ChargeVirt(LG);
                element.AffDirectScann(LG);
                break;
            }

            MSG.PrintText(MSG.GetWord("fastdevirt") + " " + LG.nomTraduit, IFSCL.OSTarget.GENERAL);
        }

        public override bool CanExecute(bool _withErrorMsg = false)
        {
            // With no selection the result is false, and no error message is printed even when one
            // is requested.
            if (LGselect == null) { return false; }

            return base.CanExecute(_withErrorMsg);
        }

        public override void OnClockTimeSkip()
        {
            // A clock skip closes open diffvirt and devirt cards; the transition card stays.
            if (IsOpen(false) && carteType != CarteScannType.TRANSITION) { CloseWin(); }
        }

        public void TransitionWindowUpdate(bool _shouldCardBeReduced)
        {
            if (_shouldCardBeReduced)
            {
                // The card is reduced only when it is open and not already minimised, and the
                // charge bar jumps to the end of its devirt state.
                if (IsOpen(false) && !IsMinimized())
                {
                    Minimiser();
                    graph.sbCharge.Play("sbCharge_devirt", -1, 1);
                }
            }
            else
            {
                // When the card should not be reduced, it is restored if minimised and AffAuto
                // then redraws it for the current selection.
                if (IsMinimized())
                {
                    Maximiser();
                }

                AffAuto();
            }
        }
    }
}
