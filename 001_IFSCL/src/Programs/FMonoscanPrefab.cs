/*
 * Drives the monoscan window, which shows one tower at a time, steps through candidate towers in
 * timed search loops, and mirrors the result on per-sector dot groups. Search coroutines pick
 * towers and hand them to CallTower, which starts a tower animation and sets isCheckingTower or
 * isOutingTower. The Event_On... handlers clear those flags, and the loops wait on them before
 * picking the next tower. The shown tower is never stored here: scannedTower is read each time
 * from logicAction.IDUniv_tour_aff. Update and MAJ_info redraw the text, colours and coordinates
 * from that shared state.
 */
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FMonoscanPrefab : FGenericTowerscanPrefab<PrgMonoscan>
    {
        /// <summary>
        /// Plays the in, out, scan and idle states; CallTower and ResetCurrent give it a random
        /// speed each time.
        /// </summary>
        public Animator towerAnimator;
        public XanaSigle xanaSigle;
        /// <summary>
        /// tauxHPRepair shows the rising percentage while a broken tower regenerates; damage uses
        /// tauxHpTXT instead.
        /// </summary>
        public TextMeshProUGUI additionalInfoTXT, tauxHPRepair;
        /// <summary>
        /// Its starting text is copied once into charArray by Init, then reshuffled on every
        /// MAJ_info call to make the scrambling filler.
        /// </summary>
        public Text randomTXT;

        public GameObject damageDisplay, repairDisplay, towerRepairFx;
        public Image tourSprite, tourSpriteIn, tourSpriteOut, selectRing;
        public Color dotColor_LightGreen, dotColor_DarktGreen, dotColor_WhiteSelected, dotColor_RedSelected, towerColor_UnscannedGreen;
        /// <summary>
        /// One group per sector, picked by GetGroupBySector; each holds the dotPairs indexed by a
        /// tower's in-sector ID.
        /// </summary>
        public MonoscanTowerGroup towerGroup_desert, towerGroup_forest, towerGroup_ice, towerGroup_mountain, towerGroup_carthage, towerGroup_replika;

        /// <summary>
        /// Kept so StartBlipTest can stop an earlier blip loop before starting another, which
        /// leaves only one running.
        /// </summary>
        public Coroutine regularBlipTestCC;
        /// <summary>
        /// Looked up again on every read, so it turns null as soon as Event_OnTowerOutComplete sets
        /// the ID to -1.
        /// </summary>
        public Tour scannedTower => Tour.GetByUnivID(logicAction.IDUniv_tour_aff);

        public char[] charArray;
         
        /// <summary>
        /// Makes Init run its setup once, whatever the number of times the window is opened.
        /// </summary>
        public bool isInit;
        /// <summary>
        /// Raised by Event_OnScanComplete; Update compares it with previousScanPass to start the
        /// half-second highlight.
        /// </summary>
        public int scanPasses; 
        public bool scanCompleted;

        /// <summary>
        /// While this or isCheckingTower is set, a tower animation is in progress: CallTower
        /// without forceStopResearch refuses, and the search loops pick nothing.
        /// </summary>
        public bool isOutingTower;
        public bool isCheckingTower;

        public ScanningStatus scanningStatus;
        public int previousScanPass;
        /// <summary>
        /// While true, Update leaves tourSprite's colour alone so the flash from RegularBlip can
        /// show.
        /// </summary>
        [SerializeField] bool blipColorOverride = false;
        bool hlScanPass = false;
        /// <summary>
        /// These lastInfo_ values hold what additionalInfoTXT was last built from, so the text is
        /// rebuilt only when one of them changes.
        /// </summary>
        bool lastInfo_HlScanPass;
        ScanningStatus lastInfo_Status;
        Camp lastInfo_Camp;
        string lastInfo_Langage;

        /// <summary>
        /// Replika is checked first, so any sector whose supercomputer is a replika goes to the
        /// replika group, even if it equals one of the named sectors. Unknown sectors log an error
        /// and return null.
        /// </summary>
        public MonoscanTowerGroup GetGroupBySector(Territoire _t)
        {
            if (_t.GetSuperc().IsReplika())
            {
                return towerGroup_replika;
            }
            else if (_t == VarG.carthage)
            {
                return towerGroup_carthage;
            }
            else if (_t == VarG.desert)
            {
                return towerGroup_desert;
            }
            else if (_t == VarG.forest)
            {
                return towerGroup_forest;
            }
            else if (_t == VarG.ice)
            {
                return towerGroup_ice;
            }
            else if (_t == VarG.mountain)
            {
                return towerGroup_mountain;
            }
            else
            {
                Debug.LogError("couldn't find monoscaan tower group for sector " + _t.GetNom());
                return null;
            }
        }
        /// <summary>
        /// Called when a sector starts being created, to reset that sector's group of dots.
        /// </summary>
        public void OnSectorCreationStarted(Territoire _t)
        {
            GetGroupBySector(_t).ResetCall();
        }
        public void OnSectorDestructionEnded(Territoire _t)
        {
            GetGroupBySector(_t).ResetGroupStatus();
        }
        /// <summary>
        /// The replika group is set up with null, unlike the others, which get their own sector.
        /// All damage, repair, energy and sigil displays start hidden.
        /// </summary>
        public void Init()
        {
            if (isInit)
            {
                return;
            }
            isInit = true;

            charArray = randomTXT.text.ToCharArray();
            
            towerGroup_carthage.Setup(VarG.carthage);
            towerGroup_forest.Setup(VarG.forest);
            towerGroup_ice.Setup(VarG.ice);
            towerGroup_desert.Setup(VarG.desert);
            towerGroup_mountain.Setup(VarG.mountain);
            towerGroup_replika.Setup(null);

            energyzeBlocManager.Hide();
            damageDisplay.gameObject.SetActive(false);
            repairDisplay.gameObject.SetActive(false);
            towerRepairFx.gameObject.SetActive(false);
            xanaSigle.gameObject.SetActive(false);
            blipColorOverride = false;
        }
        //_______________
        public void StartBlipTest()
        {
            // Cleared here as well, so a flash cut off while running cannot leave Update stuck on
            // the override colour.
            blipColorOverride = false;

            if (regularBlipTestCC != null)
            {
                StopCoroutine(regularBlipTestCC);
            }
            regularBlipTestCC = StartCoroutine(RegularBlipTest());
        }
        /// <summary>
        /// Checks every 3 seconds while the window is open; a flash starts only when the shown
        /// tower has takingControlBlipVFX set and is not activated by NEUTRAL.
        /// </summary>
        public IEnumerator RegularBlipTest()
        {
            while (logicAction.IsOpen(showOnOtherWorld: false))
            {
                if (scannedTower != null && scannedTower.takingControlBlipVFX)
                {
                    if (!scannedTower.IsActivatedBy(Camp.NEUTRAL))
                    {
                        // Runs as its own coroutine, so the 3-second rhythm keeps going while a
                        // 1.65-second flash plays.
                        StartCoroutine(RegularBlip());
                    }
                }
                yield return new WaitForSeconds(3f);
            }
            blipColorOverride = false;
            if (regularBlipTestCC != null)
            {
                StopCoroutine(regularBlipTestCC);
            }
        }
        //_______________

        public override void OnOpenCall()
        {
            Init();

            // The busy flags are cleared first, so the ResetCurrent call below cannot return early
            // on them.
            isCheckingTower = false;
            isOutingTower = false;
            scanCompleted = false;
            scanPasses = 0;
            selectRing.gameObject.SetActive(false);

            ResetCurrent(direct: false);
            ResetAllGroupStatus();
        }
        //_______________

        public void OnVirtualChange(Tour _t)
        {
            if (!logicAction.IsOpen(showOnOtherWorld: false))
            {
                return;
            }
            GetDotPair(_t.territoire ,_t.inTerritoireID).UpdateDot(_t, scannedTower);
        }

        /// <summary>
        /// Resets all six groups and then checks whether the shown tower's group is still visible.
        /// </summary>
        public void ResetAllGroupStatus()
        {
            towerGroup_desert.ResetGroupStatus();
            towerGroup_forest.ResetGroupStatus();
            towerGroup_ice.ResetGroupStatus();
            towerGroup_mountain.ResetGroupStatus();
            towerGroup_carthage.ResetGroupStatus();
            towerGroup_replika.ResetGroupStatus();
            
            OnResetGroupStatusEnded();
        }
        /// <summary>
        /// If the shown tower is in a replika simulation or core territory while the replika group
        /// is inactive, CallTower(null) fails the detect check and, with a tower shown, runs
        /// ResetCurrent to clear it.
        /// </summary>
        public void OnResetGroupStatusEnded()
        {
            if (scannedTower != null)
            {
                if (scannedTower.GetTerritoire().tType == TerritoireType.REPLIKA_SIMU || scannedTower.GetTerritoire().tType == TerritoireType.REPLIKA_CORE)
                {
                    if (!towerGroup_replika.gameObject.activeSelf)
                    {
                        CallTower(null);
                    }
                }
            }
        }

        public void Update()
        {
            // A new pass since the last frame starts HighlightScanPass, which sets hlScanPass for
            // half a second; that change in turn forces the text rebuild below.
            if (scanPasses != previousScanPass)
            {
                StartCoroutine(HighlightScanPass());
                previousScanPass = scanPasses;
            }
            if (scanPasses != lastInfo_ScanPasses || hlScanPass != lastInfo_HlScanPass || scanningStatus != lastInfo_Status || scanSpecific_TargetCamp != lastInfo_Camp || VarG.langage != lastInfo_Langage)
            {
                lastInfo_ScanPasses = scanPasses;
                lastInfo_HlScanPass = hlScanPass;
                lastInfo_Status = scanningStatus;
                lastInfo_Camp = scanSpecific_TargetCamp;
                lastInfo_Langage = VarG.langage;

                // The highlighted form wraps the count in a colour tag. The count is zero-padded
                // to three digits, so 7 gives "007", and any value above 999 prints as "999+".
                if (hlScanPass)
                {
                    if (scanPasses > 999)
                    {
                        additionalInfoTXT.text = MSG.GetWord("scanPasses") + ": <color=#799AB0>999+</color>\n" + GetStatus();
                    }
                    else
                    {
                        additionalInfoTXT.text = string.Format(MSG.GetWord("scanPasses") + ": <color=#799AB0>{0:000}</color>", scanPasses) + "\n" + GetStatus();
                    }
                }
                else
                {
                    if (scanPasses > 999)
                    {
                        additionalInfoTXT.text = MSG.GetWord("scanPasses") + ": 999+\n" + GetStatus();
                    }
                    else
                    {
                        additionalInfoTXT.text = string.Format(MSG.GetWord("scanPasses") + ": {0:000}", scanPasses) + "\n" + GetStatus();
                    }
                }
            }

            // The tower is drawn in its dominant camp's colour only once a tower is shown and its
            // check animation has ended; during checking, or with no tower, it is the unscanned
            // green.
            Tour tour = scannedTower;
            if (tour != null && !isCheckingTower)
            {
                if (!blipColorOverride)
                {
                    tourSprite.color = IFSCL.Camps.GetByName(tour.energyProfile.GetCampDominant()).towerColorMonoscan;
                }
            }
            else
            {
                tourSprite.color = towerColor_UnscannedGreen;
            }
            // The inner and outer sprites copy whatever colour the main sprite has now, including
            // a blip flash.
            tourSpriteIn.color = tourSprite.color;
            tourSpriteOut.color = tourSprite.color;
        }
        /// <summary>
        /// Update reads hlScanPass to add the colour tag, so the pass count stands out for 0.5
        /// seconds.
        /// </summary>
        public IEnumerator HighlightScanPass()
        {
            hlScanPass = true;
            yield return new WaitForSeconds(.5f);
            hlScanPass = false;
        }

        /// <summary>
        /// The flash shows white for 0.15 s, then the minor camp's colour for 1.5 s; Update's
        /// dominant colour returns once the override clears.
        /// </summary>
        public IEnumerator RegularBlip()
        {
            if (scannedTower != null && !isCheckingTower)
            {
                blipColorOverride = true;

                // Pitch is set to the time scale so the sound speeds up or slows down with the
                // game; the other sounds in this class do the same.
                audioSources[0].pitch = Time.timeScale;
                audioSources[0].PlayOneShot(Singleton<BanqueSonore>.Instance.data.tourPriseDeControleAdverse);

                tourSprite.color = Color.white;
                yield return new WaitForSeconds(0.15f);
                tourSprite.color = IFSCL.Camps.GetByName(scannedTower.energyProfile.GetCampMineur()).towerColorMonoscan;
                yield return new WaitForSeconds(1.5f);

                blipColorOverride = false;
            }
        }

        /// <summary>
        /// Returns an empty string when no search is running. Otherwise it builds the search line:
        /// HUMANS, XANA and Lyoko fill "[X]" with the camp's translated name in that camp's colour,
        /// and every other value uses the generic activity word.
        /// </summary>
        public string GetStatus()
        {
            if (scanningStatus == ScanningStatus.isNotScanning)
            {
                return "";
            }

            string _finalString = "";

            switch (scanSpecific_TargetCamp)
            {
                case Camp.HUMANS:
                    _finalString = MSG.GetWord("factionActivity").Replace("[X]", "<color=#7F98A9>" + IFSCL.Camps.GetByName(scanSpecific_TargetCamp).nomTraduit + "</color>");
                    break;
                case Camp.XANA:
                    _finalString = MSG.GetWord("factionActivity").Replace("[X]", "<color=#A35066>" + IFSCL.Camps.GetByName(scanSpecific_TargetCamp).nomTraduit + "</color>");
                    break;
                case Camp.Lyoko:
                    _finalString = MSG.GetWord("factionActivity").Replace("[X]", "<color=#3A9F6C>" + IFSCL.Camps.GetByName(scanSpecific_TargetCamp).nomTraduit + "</color>");
                    break;
                case Camp.ANY:
                default:
                    _finalString = MSG.GetWord("anyActivity");
                    break;
            }
            return MSG.GetWord("search") + VarG.twoPoints + _finalString;
        }
        //_______________

        public DotPair GetDotPair(Territoire _t, int _towerSectorId)
        {
            return GetGroupBySector(_t).dotPairs[_towerSectorId];
        }
        //_________________________________________________________________________ 

        public void Raz_FromRestart()
        {
            if (scanSpecificLoopCC != null)
            {
                StopCoroutine(scanSpecificLoopCC);
            }
            if (scanAnyLoopCC != null)
            {
                StopCoroutine(scanAnyLoopCC);
            }
        }

        //_______________
        Coroutine scanAnyLoopCC; 
        Coroutine scanSpecificLoopCC;
        public Tour scanSpecific_Target;
        public Camp scanSpecific_TargetCamp;
        /// <summary>
        /// Energy is requested before any tower is listed. The candidates come from Lyoko's
        /// existing surface sectors, minus the target, so the target is saved for the end rather
        /// than found by the loop.
        /// </summary>
        public void Start_ScanTillFindSpecific(Tour _target, Camp _targetCamp)
        {
            // Both stops return early unless their own search is running, so calling both here is
            // harmless.
            Stop_ScanTillFindSpecific();
            Stop_ScanTillFindAny();

            if (logicAction.AskForEnergyAndSEND(includeExtra: true))
            {
                //Get all eligible towers except the target, then shuffle
                List<Tour> liste_out1 = new List<Tour>();
                foreach (Territoire item in VarG.scLyoko.GetExistingSurfaceSector())
                {
                    foreach (Tour item2 in item.towerList)
                    {
                        if (CanTowerBeInList(item2))
                        {
                            liste_out1.Add(item2);
                        }
                    }
                }
                liste_out1.Remove(_target);
                liste_out1.Shuffle();

                //keep only a few of them
                List<Tour> liste_out2 = new List<Tour>();
                // The bound is drawn again on every iteration, each time 6 or 7, since the integer
                // Range excludes its top. With enough candidates, 6 or 7 are kept; with fewer, all
                // of them are.
                for (int i = 0; i < UnityEngine.Random.Range(6, 8); i++)
                {
                    if (liste_out1.Count > i)
                    {
                        liste_out2.Add(liste_out1[i]);
                    }
                }

                // Returns with no search state set if no tower besides the target qualified.
                if (liste_out1.Count <= 0) { return; }
                
                string _debugList = "Towers that are going to be scanned = ";
                foreach (Tour item in liste_out2)
                {
                    _debugList += item.inUniverseID.ToString() + ",";
                }
                EvdevoTools.DebugLogList.LogTowerscan(_debugList);
                scanSpecific_Target = _target;
                scanSpecific_TargetCamp = _targetCamp;

                if (scanSpecificLoopCC != null)
                {
                    StopCoroutine(scanSpecificLoopCC);
                }
                // The status is set before the coroutine starts, because the loop's while
                // condition reads it on its first check.
                scanningStatus = ScanningStatus.isScanningSpecific;
                logicAction.PrintText(MSG.GetState("researchXStarted").Replace("[X]", logicAction.GetFenetre_TranslatedName()));
                scanSpecificLoopCC = StartCoroutine(ScanTillFindSpecific_Loop(liste_out2));
            }
        }
        /// <summary>
        /// Returns at once unless a specific search is running. Otherwise it hands energy back and
        /// stops the loop. fromCompletion picks between the found sound with a completed message
        /// and a plain stopped message.
        /// </summary>
        public void Stop_ScanTillFindSpecific(bool fromCompletion = false)
        {
            if (scanningStatus != ScanningStatus.isScanningSpecific)
            {
                return;
            }
            EvdevoTools.DebugLogList.LogTowerscan("Stop_ScanTillFindSpecific");

            logicAction.energyProfile.GiveBackEnergy(true, true);
            if (scanSpecificLoopCC != null)
            {
                StopCoroutine(scanSpecificLoopCC);
            }

            if (scanningStatus != ScanningStatus.isNotScanning)
            {
                scanningStatus = ScanningStatus.isNotScanning;

                if (fromCompletion)
                {
                    audioSources[0].pitch = Time.timeScale;
                    audioSources[0].PlayOneShot(Singleton<BanqueSonore>.Instance.data.monoscanFound);
                    logicAction.PrintText(MSG.GetState("researchXCompleted").Replace("[X]", logicAction.GetFenetre_TranslatedName()));
                }
                else
                {
                    logicAction.PrintText(MSG.GetState("researchXStopped").Replace("[X]", logicAction.GetFenetre_TranslatedName()));
                }
            }
        }
        //_________________________________________________________________________ 

        public void Start_ScanTillFindAny()
        {
            Stop_ScanTillFindSpecific();
            Stop_ScanTillFindAny();

            List<Tour> _liste = new List<Tour>();
            foreach (Tour item in Tour.liste)
            {
                if (CanTowerBeInList(item))
                {
                    _liste.Add(item);
                }
            }
            if (_liste.Count <= 0)
            {
                return;
            }
            if (logicAction.AskForEnergyAndSEND(includeExtra: true))
            {
                if (scanAnyLoopCC != null)
                {
                    StopCoroutine(scanAnyLoopCC);
                }
                scanningStatus = ScanningStatus.isScanningAny;
                logicAction.PrintText(MSG.GetState("researchXStarted").Replace("[X]", logicAction.GetFenetre_TranslatedName()));
                scanAnyLoopCC = StartCoroutine(ScanTillFindAny_Loop(_liste));
            }
        }
        /// <summary>
        /// A tower qualifies when its sector is fully built and its supercomputer is built at least
        /// partly. It must also sit in an ordinary sector, or on a supercomputer whose shell is
        /// connected.
        /// </summary>
        public bool CanTowerBeInList(Tour _t)
        {
            return _t.territoire.GetStatus() == VirtualBuildStatus.BUILD_OK
                    && _t.GetSuperc().GetStatus() != VirtualBuildStatus.NOT_BUILD
                     && (_t.territoire.tType == TerritoireType.SECTEUR || _t.GetSuperc().IsShellConnected());
        }
        /// <summary>
        /// Mirrors Stop_ScanTillFindSpecific for the any-tower search, with the same early return
        /// and energy refund.
        /// </summary>
        public void Stop_ScanTillFindAny(bool fromCompletion = false)
        {
            if (scanningStatus != ScanningStatus.isScanningAny)
            {
                return;
            }
            EvdevoTools.DebugLogList.LogTowerscan("Stop_ScanTillFindAny");

            logicAction.energyProfile.GiveBackEnergy(true, true);
            if (scanAnyLoopCC != null)
            {
                StopCoroutine(scanAnyLoopCC);
            }
            if (scanningStatus != ScanningStatus.isNotScanning)
            {
                scanningStatus = ScanningStatus.isNotScanning;

                if (fromCompletion)
                {
                    audioSources[0].pitch = Time.timeScale;
                    audioSources[0].PlayOneShot(Singleton<BanqueSonore>.Instance.data.monoscanFound);
                    logicAction.PrintText(MSG.GetState("researchXCompleted").Replace("[X]", logicAction.GetFenetre_TranslatedName()));
                }
                else
                {
                    logicAction.PrintText(MSG.GetState("researchXStopped").Replace("[X]", logicAction.GetFenetre_TranslatedName()));
                }
            }
        }
        //_________________________________________________________________________ 

        public IEnumerator ScanTillFindAny_Loop(List<Tour> _possibleTowers)
        {
            // A copy of the list, so RemoveRandom leaves originalList untouched.
            List<Tour> originalList = new List<Tour>(_possibleTowers);

            // Picks come every 0.08 to 0.18 s of real time, so the pace does not change with
            // Time.timeScale.
            EvdevoTools.DebugLogList.LogTowerscan("Start_ScanTillFindAny");
            while (scanningStatus == ScanningStatus.isScanningAny)
            {
                yield return new WaitForSecondsRealtime(UnityEngine.Random.Range(0.08f, 0.18f));
                // Once every tower has been tried, the search either ends as completed or, with
                // REPEAT_ON_DESTROY on, starts again from a fresh copy of the original list.
                if (_possibleTowers.Count == 0)
                {
                    if (StoryConstantList.GetREF(StoryConstantType.REPEAT_ON_DESTROY).IsOn())
                    {
                        _possibleTowers = new List<Tour>(originalList);
                        continue;
                    }
                    else
                    {
                        ResetCurrent();
                        Stop_ScanTillFindAny(fromCompletion: true);
                        yield break;
                    }
                }
                // Nothing is taken while an animation runs; the loop just waits for the next tick.
                if (!isOutingTower && !isCheckingTower && _possibleTowers.Count > 0)
                {
                    Tour _t = _possibleTowers.RemoveRandom();
                    // Checked again because a tower can stop qualifying after the list was built;
                    // such a tower is dropped without being shown.
                    if (CanTowerBeInList(_t))
                    {
                        bool engageVoice = false;
                        // Only XANA, Lyoko and HUMANS activations play the found sound and print a
                        // message; other values are shown silently.
                        switch (_t.activation)
                        {
                            case Camp.XANA:
                            case Camp.Lyoko:
                            case Camp.HUMANS:
                                engageVoice = true;
                                audioSources[0].pitch = Time.timeScale;
                                audioSources[0].PlayOneShot(Singleton<BanqueSonore>.Instance.data.monoscanFound);
                                logicAction.PrintText(MSG.GetSentence("towerActivatedByXDetected").Replace("[X]", Camps.GetByName(_t.activation).nomTraduit));
                                break;
                        }
                        CallTower(_t, engageVoice);
                    }
                }
            }
        }
        /// <summary>
        /// Shows each decoy tower in turn and then always finishes on scanSpecific_Target. The loop
        /// keeps running while towers remain or an animation is still playing, so the last decoy
        /// finishes before the target is called.
        /// </summary>
        public IEnumerator ScanTillFindSpecific_Loop(List<Tour> _possibleTowers)
        {
            EvdevoTools.DebugLogList.LogTowerscan("Start ScanSome_Loop, _possibleTowers leftCount = " + _possibleTowers.Count.ToString());
            List<Tour> originalList = new List<Tour>(_possibleTowers);

            while (scanningStatus == ScanningStatus.isScanningSpecific && (_possibleTowers.Count > 0 || isOutingTower || isCheckingTower))
            {
                yield return new WaitForSeconds(UnityEngine.Random.Range(0.08f, 0.18f));

                // When the list runs out, the loop waits one more second. With REPEAT_ON_DESTROY
                // on it refills the list; otherwise it ends the search as completed, which clears
                // the status and exits the loop.
                if (_possibleTowers.Count == 0)
                {
                    yield return new WaitForSeconds(1f);
                    if (StoryConstantList.GetREF(StoryConstantType.REPEAT_ON_DESTROY).IsOn())
                    {
                        _possibleTowers = new List<Tour>(originalList);
                    }
                    else
                    {
                        Stop_ScanTillFindSpecific(true);
                    }
                }
                if (!isOutingTower && !isCheckingTower && _possibleTowers.Count > 0)
                {
                    Tour _t = _possibleTowers.RemoveRandom();

                    if (CanTowerBeInList(_t))
                    {
                        CallTower(_t);
                        EvdevoTools.DebugLogList.LogTowerscan("_possibleTowers leftCount = " + _possibleTowers.Count.ToString());
                    }
                }
            }

            // forceStopResearch skips the busy check and stops both searches. A false result, from
            // a null or undetectable target, means the search found nothing.
            bool _noSuspectTower = !CallTower(scanSpecific_Target, forceStopResearch: true);
            scanSpecific_Target = null;
            scanSpecific_TargetCamp = Camp.ANY;

            // By now the status is usually isNotScanning already, so this call often returns
            // early.
            Stop_ScanTillFindSpecific();

            if (_noSuspectTower)
            {
                logicAction.PrintState("noResultFound", MSGcolor.ERROR);
                yield break;
            }
            else
            {
                audioSources[0].pitch = Time.timeScale;
                audioSources[0].PlayOneShot(Singleton<BanqueSonore>.Instance.data.monoscanFound);

                // Here CallTower has just set the ID to the target, so scannedTower is the target.
                switch (scannedTower.activation)
                {
                    case Camp.XANA:
                    case Camp.Lyoko:
                    case Camp.HUMANS:
                        logicAction.PrintText(MSG.GetSentence("towerActivatedByXDetected").Replace("[X]", Camps.GetByName(scannedTower.activation).nomTraduit));
                        break;
                    case Camp.NEUTRAL:
                        logicAction.PrintSentence("towerNeutralDetected");
                        break;
                }
            }
        }
        //_______________

        public override void OnOpenStarted(bool direct)
        {
            // With no tower shown, opening the window starts the any-tower search at once; the
            // info timer is launched only if it is not already running.
            energyzeBlocManager.CheckDisplay(null);
            StartBlipTest();
            
            if (scannedTower == null)
            {
                Start_ScanTillFindAny();
            }
            if (!logicAction.T_MonosMajInfo.IsRunning())
            {
                logicAction.T_MonosMajInfo.Launch();
            }
        }
        //_______________

        public void CallDefaultTower()
        {
            // Calls the tower with universe ID 0 and no lookup warning; if none is detectable,
            // CallTower clears the shown tower instead.
            CallTower(Tour.GetByUnivID(0, showWarning: false));
        }
        /// <summary>
        /// direct skips the busy check and the out animation. Without direct and with a tower
        /// shown, it darkens the tower's dots, plays the out animation and sets isOutingTower.
        /// Otherwise it stops both searches and runs the out-complete handler at once.
        /// </summary>
        public void ResetCurrent(bool direct = false)
        {
            if (!direct)
            {
                if (isOutingTower || isCheckingTower)
                {
                    return;
                }
            }
            //_______________

            SetWorldTXT(0, 0, 0);
            selectRing.gameObject.SetActive(false);
            scanCompleted = false;
            scanSpecific_TargetCamp = Camp.ANY;
            scanSpecific_Target = null;

            if (scannedTower != null && !direct)
            {   
                GetDotPair(scannedTower.territoire, scannedTower.inTerritoireID).Set_0_Color(RealWorld.ColorParameterList.instance.monoscanDot_DarkGreen);
                GetDotPair(scannedTower.territoire, scannedTower.inTerritoireID).Set_1_Color(RealWorld.ColorParameterList.instance.monoscanDot_DarkGreen);

                towerAnimator.speed = UnityEngine.Random.Range(1f, 2.5f);
                towerAnimator.Play("towerAnim_out");

                audioSources[0].pitch = Time.timeScale;
                audioSources[0].PlayOneShot(Singleton<BanqueSonore>.Instance.data.monoscanNext);

                isOutingTower = true;
                isCheckingTower = false;
            }
            else
            {
                Stop_ScanTillFindAny();
                Stop_ScanTillFindSpecific();
                Event_OnTowerOutComplete();
            }
        }
        /// <summary>
        /// Returns true only when a tower animation was started for t. Without forceStopResearch it
        /// returns false while another animation is running; a null or undetectable tower also
        /// gives false and clears any shown tower.
        /// </summary>
        public bool CallTower(Tour t, bool forceStopResearch = false)
        {
            #region doInhibit
            // The inhibitors program on A5 is closed first whenever a tower is called.
            if (ProgramsF.GetAByOS<PrgInhibitors>(OSTarget.A5).IsOpen(showOnOtherWorld: false))
            {
                ProgramsF.GetAByOS<PrgInhibitors>(OSTarget.A5).CloseIfPossible();
            }
            #endregion
            //_______________

            if (forceStopResearch)
            {
                Stop_ScanTillFindAny();
                Stop_ScanTillFindSpecific();
            }
            else
            {
                if (isOutingTower || isCheckingTower)
                {
                    return false;
                }
            }
            //_______________

            if (t == null || !t.IsScanDetectable())
            {
                if (scannedTower != null)
                {
                    ResetCurrent();
                }
                return false;
            }
            selectRing.gameObject.SetActive(false);

            EvdevoTools.DebugLogList.LogTowerscan("CallTower / IdUniv" + t.inUniverseID);
            audioSources[0].pitch = Time.timeScale;

            // With a tower already shown, its dot is marked as left and the out-to-in animation
            // plays; otherwise only the in animation plays.
            if (scannedTower != null)
            {
                GetDotPair(scannedTower.territoire, scannedTower.inTerritoireID).OnTowerOut("" + scannedTower.territoire + " " + scannedTower.GetDisplayableID_perSector());
                logicAction.IDUniv_tour_aff = t.inUniverseID;
                scanCompleted = false;
                isCheckingTower = true;
                towerAnimator.speed = UnityEngine.Random.Range(1f, 2.5f);
                // Layer -1 with time 0 restarts the clip from its start, even when that state is
                // already playing.
                towerAnimator.Play("towerAnim_outToIn", -1, 0f);
                audioSources[0].PlayOneShot(Singleton<BanqueSonore>.Instance.data.monoscanNext);
            }
            else
            {
                logicAction.IDUniv_tour_aff = t.inUniverseID;
                scanCompleted = false;
                isCheckingTower = true;
                towerAnimator.speed = UnityEngine.Random.Range(1f, 2.5f);
                towerAnimator.Play("towerAnim_in", -1, 0f);
                audioSources[0].PlayOneShot(Singleton<BanqueSonore>.Instance.data.monoscanNext);
            }


            // The ID was changed just above, so this receives the newly called tower.
            energyzeBlocManager.CheckDisplay(scannedTower);
            
            GetDotPair(t.territoire, t.inTerritoireID).Set_0_Color(RealWorld.ColorParameterList.instance.monoscanDot_DarkGreen);
            GetDotPair(t.territoire, t.inTerritoireID).Set_1_Color(RealWorld.ColorParameterList.instance.monoscanDot_DarkGreen);

            return true;
        }

        /// <summary>
        /// Only fills in when a tower is shown, its scan is done and no search runs. Below 100 hp
        /// it shows repair if the tower is regenerating at 1 hp or less, and damage otherwise. The
        /// percentage is floored to one decimal: 37.46 gives FloorToInt(374.6) = 374, shown as
        /// "37.4%".
        /// </summary>
        public void UpdateHp_XanaSigle()
        {
            if (scannedTower && scanCompleted && scanningStatus == ScanningStatus.isNotScanning)
            {
                if (scannedTower.hp < 100f)
                {
                    if (scannedTower.isRegenerating && scannedTower.hp <= 1f)
                    {
                        damageDisplay.gameObject.SetActive(value: false);
                        repairDisplay.gameObject.SetActive(value: true);
                        tauxHPRepair.text =">> " + (Mathf.FloorToInt(scannedTower.hp * 10f) / 10f).ToString()+ "% >>";
                    }
                    else
                    {
                        damageDisplay.gameObject.SetActive(value: true);
                        repairDisplay.gameObject.SetActive(value: false);
                        tauxHpTXT.text = "<< " + (Mathf.FloorToInt(scannedTower.hp * 10f) / 10f).ToString() + "% <<";
                    }
                }
                else
                {
                    damageDisplay.gameObject.SetActive(value: false);
                    repairDisplay.gameObject.SetActive(value: false);
                }
                xanaSigle.gameObject.SetActive(value: scannedTower.IsActivatedBy(Camp.XANA));
                // The repair effect follows the repair panel, whatever branch set it.
                towerRepairFx.gameObject.SetActive(value: repairDisplay.activeSelf);
            }
            else
            {
                damageDisplay.gameObject.SetActive(value: false);
                xanaSigle.gameObject.SetActive(value: false);
            }
        }

        /// <summary>
        /// Starts the scan animation; it clears isOutingTower only, leaving isCheckingTower set
        /// until the scan completes.
        /// </summary>
        public void Event_OnTowerInComplete()
        {
            EvdevoTools.DebugLogList.LogTowerscan("Monoscan / OnTowerInComplete");

            towerAnimator.speed = UnityEngine.Random.Range(1f, 1.5f);
            towerAnimator.Play("towerAnim_scan");
            isOutingTower = false;
            audioSources[0].pitch = Time.timeScale;
            audioSources[0].PlayOneShot(Singleton<BanqueSonore>.Instance.data.monoscanBip);

            if (scannedTower)
            {
                GetDotPair(scannedTower.territoire, scannedTower.inTerritoireID).OnTowerInComplete();
            }
        }
        /// <summary>
        /// Does nothing while the window is closed. Otherwise it counts a pass, clears both busy
        /// flags so the search loops can go on, and marks the scan done.
        /// </summary>
        public void Event_OnScanComplete()
        {
            if (!logicAction.IsOpen(showOnOtherWorld: false))
            {
                return;
            }
            
            scanPasses++;
            towerAnimator.Play("towerAnim_inIdle", -1, 1f);
            isOutingTower = false;
            isCheckingTower = false;
            scanCompleted = true;

            if (scannedTower)
            {
                EvdevoTools.DebugLogList.LogTowerscan("Monoscan / OnScanComplete TOWER UNIV_ID = " + scannedTower.inUniverseID + " | activ = " + scannedTower.activation + " | scanningStatus = " + scanningStatus);
                GetDotPair(scannedTower.territoire, scannedTower.inTerritoireID).OnScanComplete(scannedTower);
            }
            else
            {
                EvdevoTools.DebugLogList.LogTowerscan("Monoscan / OnScanComplete NO SCANNED TOWER");
            }
            // Only a tower shown outside a search gets the selection ring and the fog-of-war
            // analysis; towers passed through during a search do not.
            if (scanningStatus == ScanningStatus.isNotScanning)
            {
                if (scannedTower != null)
                {
                    selectRing.transform.SetParent(GetDotPair(scannedTower.territoire, scannedTower.inTerritoireID).dot_0.transform);
                    selectRing.gameObject.SetActive(true);
                    // Once reparented under dot_0, the ring is re-centred and its scale reset so
                    // it lies on the dot.
                    selectRing.transform.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                    selectRing.transform.localScale = Vector3.one;

                    scannedTower.fow.DoAnalyze(false);
                }
            }
        }
        /// <summary>
        /// Clears the shown tower by setting the ID to -1 and frees both busy flags. The animator
        /// is touched only while this object is active.
        /// </summary>
        public void Event_OnTowerOutComplete()
        {
            EvdevoTools.DebugLogList.LogTowerscan("Monoscan / OnTowerComplete");
            if (gameObject.activeSelf)
            {
                towerAnimator.Play("towerAnim_outIdle");
            }
            logicAction.IDUniv_tour_aff = -1;
            isOutingTower = false;
            isCheckingTower = false;
        }
        /// <summary>
        /// Skips work during pause or while the window is closed, checking the other world too.
        /// Real tower data shows only for a tower at rest with no search. A running search shows
        /// random coordinates from 111 to 9998 and random world numbers instead, and an idle window
        /// shows zeros.
        /// </summary>
        public void MAJ_info()
        {
            if (VarG.modePause || !logicAction.IsOpen(showOnOtherWorld: true))
            {
                return;
            }

            if (scannedTower != null && scanningStatus == ScanningStatus.isNotScanning && !isOutingTower && !isCheckingTower)
            {
                infoTourTXT.text = Helpers.TowerScanInfo.GetInfo(scannedTower, true);
                crdxTXT.text = string.Format("{0:0000}", scannedTower.transform.localPosition.x);
                crdyTXT.text = string.Format("{0:0000}", scannedTower.transform.localPosition.z);
                SetWorldTXT(scannedTower.GetTerritoire().sectorID, scannedTower.GetDisplayableID_perSector_INT(), scannedTower.GetSuperc().listID);
                DisplayComputingPowerBoost(true, scannedTower.HasComputingBoost());
            }
            else
            {
                if (scanningStatus == ScanningStatus.isNotScanning)
                {
                    infoTourTXT.text = "";
                    SetWorldTXT(0, 0, 0);
                    crdxTXT.text = "0000";
                    crdyTXT.text = "0000";
                }
                else
                {
                    infoTourTXT.text = "";
                    crdxTXT.text = string.Format("{0:0000}", UnityEngine.Random.Range(111, 9999));
                    crdyTXT.text = string.Format("{0:0000}", UnityEngine.Random.Range(111, 9999));
                    SetWorldTXT(UnityEngine.Random.Range(0, 10), UnityEngine.Random.Range(0, 11), UnityEngine.Random.Range(0, 11));
                }
                DisplayComputingPowerBoost(false, false);
            }
            // The filler characters are reshuffled on each call, so the text changes every time,
            // whatever the tower state.
            charArray.Shuffle();
            randomTXT.text = charArray.ArrayToString();

            UpdateHp_XanaSigle();
        }
        //_______________

        public void CallLocateButton()
        {
            logicAction.LocateScannedTower_OnVmap();
        }
        /// <summary>
        /// Clears the shown tower if it is gone or no longer built.
        /// </summary>
        public void OnTowerSwitch()
        {
            if (scannedTower == null || scannedTower.status == VirtualBuildStatus.NOT_BUILD)
            {
                ResetCurrent();
            }
        }
        /// <summary>
        /// Starts at int.MinValue so the first Update always differs from scanPasses and builds the
        /// text once.
        /// </summary>
        private int lastInfo_ScanPasses = int.MinValue;
    }
}
