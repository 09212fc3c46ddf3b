/*
 * Handles the scanners window: it parses "scanners" commands, keeps a list of selected scanner
 * indices and switches those scanners on or off through Scanner.GetScanner. When the window opens,
 * each UI container in graph.scannersListe is bound to the scanner at its position, and selection
 * borders, gauges and health are then refreshed from it. A static method exposes these operations
 * through ProgramsBridge delegates, each of which targets the instance returned by GetA_SC. The
 * selection is emptied when the window finishes closing, and gauge updates are ignored until the
 * first opening sets init.
 */
using UnityEngine;
using IFSCL.RealWorld;
using IFSCL.Database;
using TMPro;
using System.Collections.Generic;

using IFSCL;
using IFSCL.AbstractWorld;



namespace IFSCL.Programs
{
    public class PrgScanners : ProgramsF<FScannersPrefab>
    {
        // sélectionne le(s) scanner(s) ciblés par les actions/commandes
        public List<int> selectedIds = new List<int>();
        
        /// <summary>
        /// Set by the first OnOpenStarted and not reset in this class; UpdateGauges does nothing
        /// while it is false.
        /// </summary>
        public bool init = false;



        #region BRIDGING

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.scannersReturnScannerUtilisableSC = () => { return GetA_SC<PrgScanners>(false).Return_ScannerUtilisable(); };
            ProgramsBridge.scannersReturnScanneridSC = (_c) => { return GetA_SC<PrgScanners>(false).Return_scannerid(_c); };
            ProgramsBridge.scannersCompAnomalyScannerUnfindableSC = () => { GetA_SC<PrgScanners>(false).CompAnomaly(AnomalyString.SCANNER_CANTBEFOUND, ReadmeCat.None); };
            ProgramsBridge.scannersUpdateGaugesSC = (_nc, _d) => { GetA_SC<PrgScanners>(false).UpdateGauges(_nc, _d); };
            ProgramsBridge.scannersIsSelected = (_id) => { return GetA_SC<PrgScanners>(false).selectedIds.Contains(_id); };
            ProgramsBridge.scannersDeselectionner = (_id) => { GetA_SC<PrgScanners>(false).Deselectionner(_id); };
            ProgramsBridge.scannersSelectionner = (_id, _withSound) => { GetA_SC<PrgScanners>(false).Selectionner(_id, _withSound); };
            ProgramsBridge.scannersIsOpen = () => { return GetA_SC<PrgScanners>(false).IsOpen(); };
            // Picks one of two textures from the graph depending on the flag.
            ProgramsBridge.scannersSilhouetteTexture = (_withRed) => { return _withRed ? GetA_SC<PrgScanners>(false).graph.silhouetteWithRed : GetA_SC<PrgScanners>(false).graph.silhouetteWithoutRed; };
            ProgramsBridge.scannersPlayOneShot = (_clip) => { GetA_SC<PrgScanners>(false).PlayOneShot(_clip, 1); };
            ProgramsBridge.scannersMajApparences = (_direct) => { GetA_SC<PrgScanners>(false).MajApparencesScanners(_direct); };
            ProgramsBridge.scannersCompAnomaly = (_t1, _t2, _cat) => { GetA_SC<PrgScanners>(false).CompAnomaly(_t1, _t2, _cat); };
            ProgramsBridge.scannersUpdateGauges = (_nc, _direct) => { GetA_SC<PrgScanners>(false).UpdateGauges(_nc, _direct); };
            ProgramsBridge.scannersUpdateHealth = (_nc) => { GetA_SC<PrgScanners>(false).UpdateHealth(_nc); };
            ProgramsBridge.scannersAnimerBarreVirtDevirt = (_nc) => { GetA_SC<PrgScanners>(false).AnimerBarreVirtDevirt(_nc); };
            ProgramsBridge.scannersReturnUtilisable = () => { return GetA_SC<PrgScanners>(false).Return_ScannerUtilisable(); };
            ProgramsBridge.scannersKillBarreVirt = (_nc) => { GetA_SC<PrgScanners>(false).KillBarreVirt(_nc); };
        }

        #endregion









        public override void Raz_FromRestart() {
            
        }



        /// <summary>
        /// Returns true when the command was consumed, even when it is refused, and false so other
        /// handlers can try it.
        /// </summary>
        public static bool CheckCMDmultiple(CmdContext c)
        {
			var _in = c.cmdValues;
			string first = c.cutDebut;
			string _in2 = c.cutValeur0;


            //on s'assure d'être dans la bonne app pour les cmds
            if (!ProgramsF.IsUsingScOrBranchedLp())
                return false;

            //si première commande ne matche pas on passe à la suite
            if (first != "scanners")
                return false;

            // on prépare des variables qui seront utilisés fréquemment
            PrgScanners refPrg = GetA_SC<PrgScanners>(false);








            // "scanners" on its own calls ExecuteOrClose.
            if (_in.Length == 1)
			{
                //vise un point de sortie sc
                refPrg.ExecuteOrClose();
                return true;
			}
			else if (refPrg.OnCmd_MinMax(_in2, _in.Length))
			{
				return true;
			}
            else if (_in.Length == 2)
            {
                //vise une case de scanner

                // une restriction s'il est pas urgent
                if (StoryConstantList.GetREF(StoryConstantType.SC_NOTURGENT).IsOn())
                {
                    refPrg.CompAnomaly(AnomalyString.CANT_DO_THIS_RIGHTNOW, ReadmeCat.None);
                    return true;
                }



                switch (_in2)
                {
                    case "exe":
                        refPrg.OnCmd_Exe();
                        return true;
                    case "all":
                        refPrg.SelectionnerALL();
                        return true;



                    //selectionner
                    case "1":
                    case "2":
                    case "3":
                        // The user's 1 to 3 becomes index 0 to 2 and replaces the selection; for
                        // example "scanners 2" leaves only index 1 selected.
                        refPrg.Selectionner(int.Parse(_in2) - 1, true);
                        return true;

                    //functions
                    case "off":
                        refPrg.TryAction(false);
                        return true;
                    case "on":
                        refPrg.TryAction(true);
                        return true;
                }
			}
            // Three or more tokens, or an unknown second token, fall through as unhandled.
            return false;
        }











        public override void OnOpenStarted(bool direct)
        {
            if (IsOpen())
            {
                // Staggered start times of 0, 0.3 and 0.6 keep the three bars out of step.
                graph.scannersListe[0].barre_green.Play("RedToGreen", -1, 0f);
                graph.scannersListe[1].barre_green.Play("RedToGreen", -1, 0.3f);
                graph.scannersListe[2].barre_green.Play("RedToGreen", -1, 0.6f);
            }


            // Float so the offsets below divide without integer truncation; it is cast back for
            // SetMatchingScanner.
            float cpt = 0;
            foreach (ScannerUIContainer _scanner in graph.scannersListe)
            {
                _scanner.SetMatchingScanner((int)cpt);
                if (IsOpen())
                {
                    // Offsets grow by 0.1 per scanner: the first scanner's circles start at 0.1,
                    // 0.45 and 0.7, the second at 0.2, 0.55 and 0.8.
                    _scanner.cercleanim0.Play("cercleAnimGros2", -1, 0f + (cpt + 1) / 10f);
                    _scanner.cercleanim1.Play("cercleAnimGros2", -1, 0.35f + (cpt + 1) / 10f);
                    _scanner.cercleanim2.Play("cercleAnimGros2", -1, 0.6f + (cpt + 1) / 10f);
                }

                cpt++;

                // Health info is refreshed even when the window is not open.
                _scanner.UpdateHealthInfo();
            }

            // Set before MajApparencesScanners so that UpdateGauges passes its init guard on this
            // first pass.
            init = true;
            MajApparencesScanners(true);
            UpdateSelectedStates();
        }

        public void UpdateHealth(int index)
        {
            if (IsOpen())
            {
                graph.scannersListe[index].UpdateHealthInfo();
            }
        }


        public override void OnCloseFinished()
        {
            selectedIds.Clear();
        }



        // ajoute à selection
        public void SelectionnerALL()
        {
            // Adds indices 0 to 2 without clearing; each call prints its own message and plays the
            // select sound.
            if (IsOpen())
            {
                for (int ii = 0;ii < 3;ii++)
                {
                    Selectionner(ii, false);
                }
            }
            else
            {
                PrintNotOpened();
            }
        }

        // désélectionne
        public void Deselectionner(int a) {



			if (ProgramsF.GetA_SC<PrgScanners>(false).IsOpen())
			{
                // An index that is not selected is ignored without a message.
                if (selectedIds.Contains(a))
                {
					PrintText(MSG.GetWord("scanner") + " " + (a + 1).ToString() + " " + MSG.GetWord("deselected"));
					selectedIds.Remove(a);
					UpdateSelectedStates();
					ProgramsF.GetA_SC<PrgScanners>(false).PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonScannerSELECT);
				}
			}
			else
				PrintNotOpened();
		}

        // sélectionne
		// selectionner ajoute à la liste de selection
		// sinon on peut choisir de vider la liste à partir de mtn en choisissant l'option deselectOthers
        public void Selectionner(int a, bool deselectOthers) {
            if (ProgramsF.GetA_SC<PrgScanners>(false).IsOpen())
            {
                // The selected message is printed even if the scanner was already in the list.
                PrintText(MSG.GetWord("scanner") + " " + (a+1).ToString() + " " + MSG.GetWord("selected"));
                if (deselectOthers)
				{
                    // vide la liste
                    selectedIds.Clear();
                    selectedIds.Add(a);
                }
                else
                {
                    // ajoute si pas déjà sélect
                    if (!selectedIds.Contains(a))
                        selectedIds.Add(a);
                }
                
                UpdateSelectedStates();
                ProgramsF.GetA_SC<PrgScanners>(false).PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonScannerSELECT);
            }
            else
            {
                PrintNotOpened();
            }
        }

        public void UpdateSelectedStates()
        {
            foreach (ScannerUIContainer _scannerUI in graph.scannersListe)
            {
                try
                {
                    // Containers with no matched scanner count as unselected; the border and
                    // effect change only on a state change, so the effect plays once per
                    // selection.
                    if (_scannerUI.scannerMatch != null && selectedIds.Contains(_scannerUI.scannerMatch.id))
                    {
                        // on applique le fx 1 fois seulement
                        if (!_scannerUI.selectedStateBorder.activeSelf)
                        {
							_scannerUI.fxSelection.Play("selectScannerFx");
							_scannerUI.selectedStateBorder.SetActive(true);
                        }
					}
                    else
                    {
                        if (_scannerUI.selectedStateBorder.activeSelf)
						{
							_scannerUI.selectedStateBorder.SetActive(false);
						}
                    }
                }
                catch
                {
                    // A failure on one container is logged and the loop goes on with the next one.
                    MSG.AffCriticalInfo("error acting UpdateSelectedStates");
                }
            }
        }




        public void MajApparencesScanners(bool direct = false) {
            if (!ProgramsF.GetA_SC<PrgScanners>(false).IsOpen()) return;

			// Refreshes every container's gauges, passing direct through.
			for (int jj = 0; jj < graph.scannersListe.Count; jj++)
				UpdateGauges(jj, direct);
		}






        public void TryAction(bool activ) {

            if (ProgramsF.GetA_SC<PrgScanners>(false).IsOpen())
            {
                // With an empty selection nothing is called and nothing is printed.
                foreach (int _index in selectedIds)
                {
                    CallAction(activ, _index);
                }

                UpdateSelectedStates();
            }
            else
            {
                PrintNotOpened();
            }
        }

        /// <summary>
        /// An index of -1 means no selection and prints the gray message; errors from a scanner are
        /// caught and logged with its index.
        /// </summary>
        void CallAction(bool _onOff, int _indexSelection = -1)
        {
            if (_indexSelection != -1)
            {
                try
                {
                    if (_onOff)
                    {
                        Scanner.GetScanner(_indexSelection).Brancher(true, true, false);
                    }
                    else
                    {
                        Scanner.GetScanner(_indexSelection).Debrancher(true, false);
                    }
                }
                catch (System.SystemException _e)
                {
                    MSG.AffCriticalInfo("error acting CallAction " + _indexSelection + " | " + _e);
                }
            }
            else
            {
                PrintWord("noScannerSelected", MSGcolor.Gris);
            }
        }







        /// <summary>
        /// Returns the first index from 0 to 2 whose scanner has the given character; with no match
        /// it returns 0 by default or -1 when fallbackTo0 is false, so by default a miss looks like
        /// scanner 0.
        /// </summary>
        public int Return_scannerid(CharacterBase perso, bool fallbackTo0 = true)
        {
            int retour = -1;

            if (fallbackTo0) retour = 0;

            //savoir scanner id
            for (int kk = 0; kk < 3; kk++)
            {
                if (Scanner.GetScanner(kk).id_int == perso)
                {
                    retour = kk;
                    break;
                }
            }

            return retour;
        }





		public int GetTotalScannerLibres()
		{
			int retour = 0;

			// Counts over Scanner.liste rather than a fixed 0 to 2 range.
			foreach (Scanner scan2 in Scanner.liste)
			{
				if (scan2.IsWorkingAndAvailable())
					retour += 1;
			}

			return retour;
		}







		/// <summary>
		/// Returns the first working and available index from 0 to 2. The extra pass at ii == 3
		/// only runs after all three fail, printing the gray message and returning 99.
		/// </summary>
		public int Return_ScannerUtilisable() {
            int nc = 99;
			for (int ii = 0; ii <= 3; ii++)
			{
				if (ii >= 3)
				{
					PrintWord("noScannerAvailable", MSGcolor.Gris);
					nc = 99;
					break;
				}
				if (Scanner.GetScanner(ii).IsWorkingAndAvailable())
				{
					nc = ii;
					break;
				}
			}

            return nc;
		}









		public void AnimerBarreVirtDevirt(int nc) {
            // The bar object is activated even while closed, so it is visible at the next opening;
            // the animation itself plays only when open.
            graph.scannersListe[nc].barre_virt.gameObject.SetActive(true);

            if (!IsOpen()) return;
            graph.scannersListe[nc].barre_virt.Play("barrettesJaunesRougeAnim");
        }
        public void KillBarreVirt(int nc)
        {
			graph.scannersListe[nc].barre_virt.gameObject.SetActive(false);
		}


        public void UpdateGauges(int nc = 0, bool direct = false) {
            // Calls before the first opening or while closed are dropped; nc defaults to the first
            // container.
            if (init && IsOpen())
            {
                graph.scannersListe[nc].UpdateGauges(direct);
            }
        }

    }
}
