/*
 * Drives a disc or floppy player view: a text log, a spinning-disc animator and a bar animator.
 * Activation and Deactivation start and stop those animations. OnSwitchProgram either launches at
 * once or starts a coroutine whose delay depends on storageType. Launch checks the boot status of
 * the console for link.osTarget and OS compatibility, then prepends a line to the log. cdAction
 * marks a pending delayed load, and delayedLaunchCC keeps its coroutine so it can be cancelled.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FGenericDevicePlayerPrefab<TLogic> : FGenericDevicePlayerPrefab where TLogic : Generic_PrgDevicePlayer
    {
        public TLogic logicAction
        {
            // The as cast yields null when link is not a TLogic.
            get { return link as TLogic; }
        }
    }

    public class FGenericDevicePlayerPrefab : FContentPrefab
    {
        public Animator cdTournant;
        public Animator lecteurBarres;

        /// <summary>
        /// The animator parameter hash is computed once and shared by all instances.
        /// </summary>
        static readonly int IsTurning = Animator.StringToHash("isTurning");

        /// <summary>
        /// Thirty-two dashes and a newline, put before each log entry.
        /// </summary>
        public static string separation = "--------------------------------\n";

        public TextMeshProUGUI contentTXT;

        public Sprite fond1, fond2;

        public GameObject fondAppli;
        public TextMeshProUGUI programmeNomTXT;
        public Image icon;

        

        public CdAction cdAction;
        public Coroutine delayedLaunchCC;
        public StorageType storageType;

        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            cdAction = CdAction.noAction;
            contentTXT.text = "";
        }

        public virtual void UpdateVisual()
        {

        }
        public override void OnOpenStarted(bool direct)
        {
            // Messages are prepended, so the newest appears on top. Example: an empty cederom log
            // becomes the separator, "LOADING CEDEROM READER", then the separator again.
            if (storageType == StorageType.cederom_repertory)
                contentTXT.text = separation + "LOADING CEDEROM READER\n" + separation + contentTXT.text;
            if (storageType == StorageType.floppyDisk)
                contentTXT.text = separation + "LOADING FLOPPY DISK READER\n" + separation + contentTXT.text;

            UpdateVisual();
            // Passing false resets the visuals but keeps any pending delayed launch running.
            Deactivation(false);
            
        }

        public void EvaluateActivation(CdContentType _selectedType, bool isOpened)
        {
            // Activates only when the player is opened and a CD type other than noCd is selected.
            if (isOpened && _selectedType != CdContentType.noCd)
            {
                Activation();
            }
            else
            {
                Deactivation();
            }
        }



        public void Activation()
        {

            // When playingProgram is set, the bars resume from normalized time 1; otherwise they
            // restart from 0. In both cases the disc turns at speed 1.
            if (playingProgram != null)
            {
                EvdevoTools.DebugLogList.LogLecteur("activation_ISALREADYTURNING");
                cdTournant.SetBool(IsTurning, true);
                lecteurBarres.Play("lecteurBarresAnm",-1,1f);
                lecteurBarres.speed = 1;
            }
            else
            {
                EvdevoTools.DebugLogList.LogLecteur("activation_ISTURNING");
                cdTournant.SetBool(IsTurning, true);
                lecteurBarres.Play("lecteurBarresAnm", -1, 0);
                lecteurBarres.speed = 1;
            }


            UpdateVisual();
        }

        public virtual void Deactivation(bool andCancelLaunch = true)
        {
            // The pending coroutine is cancelled only when requested. cdAction goes back to
            // noAction only if it still marks delayed_loading.
            if (andCancelLaunch && delayedLaunchCC != null)
            {
                if (cdAction == CdAction.delayed_loading)
                {
                    cdAction = CdAction.noAction;
                }
                EvdevoTools.DebugLogList.LogLecteur("DelayedLaunch CANCEL");
                StopCoroutine(delayedLaunchCC);
                delayedLaunchCC = null;
            }

            // The visuals are reset only when this GameObject is itself active. The bars are
            // played at time 0 and then given speed 0, which freezes them on their first frame.
            if (gameObject.activeSelf == true)
            {
                cdTournant.SetBool(IsTurning, false);
                lecteurBarres.speed = 1;
                lecteurBarres.Play("lecteurBarresAnm", -1, 0);
                lecteurBarres.speed = 0;
                fondAppli.GetComponent<Image>().sprite = fond1;

                UpdateVisual();
            }
        }
        public ProgramsF playingProgram;
        public void OnSwitchProgram(CdContentType pt= CdContentType.noCd, bool _loadingDelay = false)
        {
            // Nothing happens while save data is loading, and any pending delayed launch is left
            // running.
            if (Save.SaveGameManager.isLoadingSavedGameData)
                return;
            EvdevoTools.DebugLogList.LogLecteur("OnSwitchProgram "+pt.ToString()+" | loadingDelay = "+ _loadingDelay);
            // Any earlier pending launch is cancelled first, so at most one delayed launch is ever
            // queued.
            if (delayedLaunchCC != null)
            {
                if (cdAction == CdAction.delayed_loading)
                {
                    cdAction = CdAction.noAction;
                }
                EvdevoTools.DebugLogList.LogLecteur("DelayedLaunch CANCEL");
                StopCoroutine(delayedLaunchCC);
                delayedLaunchCC = null;
            }
            if (_loadingDelay == true)
            {
                cdAction = CdAction.delayed_loading;
                delayedLaunchCC = StartCoroutine(DelayedLaunch(pt));
            }
            else
            {
                Launch(pt);
            }

        }

        /// <summary>
        /// Waits 3 seconds for cederom, 2 for floppy and 1 for any other storage, on Unity's scaled
        /// time, before calling Launch.
        /// </summary>
        public IEnumerator DelayedLaunch(CdContentType pt)
        {
            EvdevoTools.DebugLogList.LogLecteur("DelayedLaunch START");
            if (storageType == StorageType.cederom_repertory)
            {
                yield return new WaitForSeconds(3);
            }
            else if (storageType == StorageType.floppyDisk)
            {
                yield return new WaitForSeconds(2);
            }
            else
            {
                yield return new WaitForSeconds(1);
            }

            EvdevoTools.DebugLogList.LogLecteur("DelayedLaunch END");
            Launch(pt);
        }
        public virtual bool Launch(CdContentType pt)
        {
            EvdevoTools.DebugLogList.LogLecteur("LAUNCH");
            // cdAction is cleared whether the launch came from the coroutine or was immediate.
            if (cdAction == CdAction.delayed_loading)
            {
                cdAction = CdAction.noAction;
            }

            // Returns false with nothing logged when the console of link.osTarget is not in
            // internalMainOs_reboot_phase status.
            if (RealWorld.Pupitre.GetByOS(link.osTarget).GetStatus() != RealWorld.BootStatus.internalMainOs_reboot_phase)
            {
                EvdevoTools.DebugLogList.LogLecteur("cancel launch, pupitre isn't booted");
                return false;
            }

            if (IsCompatibleWithOs(pt) == false)
            {
                PrintIncompatibility();
                return false;
            }

            PrintLaunch(pt);
            return true;
        }

        public void PrintLaunch(CdContentType pt)
        {
            EvdevoTools.DebugLogList.LogLecteur("Execution cdtype "+pt.ToString());
            // The materialization check runs before the switch. Its suffix is PROGRAM on cederom
            // and SOURCECODE on floppy, and other storage types log nothing.
            if (RealWorld.Inventory.InventoryUtils.IsMaterCd(pt))
            {
                string fileName = "MATERIALIZATION";
                if (storageType == StorageType.cederom_repertory)
                    contentTXT.text = separation + "LOADING " + fileName + " PROGRAM\n" + contentTXT.text;
                else if (storageType == StorageType.floppyDisk)
                    contentTXT.text = separation + "LOADING " + fileName + " SOURCECODE\n" + contentTXT.text;
                return;
            }

            if (RealWorld.Inventory.InventoryUtils.IsPlanFd(pt))
            {
                string fileName = "SCHEMATICS";
                // Schematics are logged with DATA whatever the storage type.
                contentTXT.text = separation + "LOADING " + fileName + " DATA\n" + contentTXT.text;
                return;
            }

            switch (pt)
            {
                case CdContentType.videoFile:
                    {
                        string fileName = "VIDEO CLIP";
                        contentTXT.text = separation + "LOADING " + fileName + " VIDEOFILE\n" + contentTXT.text;
                    }
                    break;
                case CdContentType.survivalUtils:
                case CdContentType.antiErrorProgram:
                case CdContentType.denyAttackProgram:
                case CdContentType.voteProgram:
                case CdContentType.virusForceProgram:
                    {
                        // The name is the enum identifier in upper case. Example: antiErrorProgram
                        // on a floppy logs "LOADING ANTIERRORPROGRAM SOURCECODE".
                        string fileName = pt.ToString().ToUpper();
                        if (storageType == StorageType.cederom_repertory)
                            contentTXT.text = separation + "LOADING " + fileName + " PROGRAM\n" + contentTXT.text;
                        else if (storageType == StorageType.floppyDisk)
                            contentTXT.text = separation + "LOADING " + fileName + " SOURCECODE\n" + contentTXT.text;
                    }
                    break;

                case CdContentType.superSonar:
                case CdContentType.quickSuperSonar:
                {
                    string fileName = "SKID SUPERSONAR";
                    if (storageType == StorageType.cederom_repertory)
                        contentTXT.text = separation + "LOADING " + fileName + " PROGRAM\n" + contentTXT.text;
                    else if (storageType == StorageType.floppyDisk)
                        contentTXT.text = separation + "LOADING " + fileName + " SOURCECODE\n" + contentTXT.text;
                }
                break;

                case CdContentType.bootSequ:
                {
                    string fileName = "REBOOT ENHANCER";
                    if (storageType == StorageType.cederom_repertory)
                        contentTXT.text = separation + "LOADING " + fileName + " PROGRAM\n" + contentTXT.text;
                    else if (storageType == StorageType.floppyDisk)
                        contentTXT.text = separation + "LOADING " + fileName + " SOURCECODE\n" + contentTXT.text;
                }
                break;

                case CdContentType.scInstaller:
                {
                    string fileName = "REMOTE SC INSTALLER";
                    if (storageType == StorageType.cederom_repertory)
                        contentTXT.text = separation + "LOADING " + fileName + " PROGRAM\n" + contentTXT.text;
                    else if (storageType == StorageType.floppyDisk)
                        contentTXT.text = separation + "LOADING " + fileName + " SOURCECODE\n" + contentTXT.text;
                }
                break;

                case CdContentType.rttpForcer:
                case CdContentType.rttpForcer_one_use:
                {
                    string fileName = "ENHANCED RTTP";
                    if (storageType == StorageType.cederom_repertory)
                        contentTXT.text = separation + "LOADING " + fileName + " PROGRAM\n" + contentTXT.text;
                    else if (storageType == StorageType.floppyDisk)
                        contentTXT.text = separation + "LOADING " + fileName + " SOURCECODE\n" + contentTXT.text;
                }
                break;

                case CdContentType.cd_besoinMAJ:
                    // Unlike the other cases, this replaces the whole log instead of prepending.
                    // Types without a case leave the log unchanged.
                    contentTXT.text = separation + MSG.GetWord(Lw.readyToBurn) + "\n" + MSG.GetWord(Lw.waitDataSyncShort);
                    break;

            }
        }

        public void PrintIncompatibility()
        {
            contentTXT.text = separation + "INCOMPATIBLE WITH SELECTED OS \n" + contentTXT.text;


        }

        public void PrintFailure()
        {
            // The localized "failed" word is upper-cased and put on top of the log.
            contentTXT.text = separation + MSG.GetWord("failed").ToUpper() + "\n" + contentTXT.text;
        }

        /// <summary>
        /// The base accepts every type; overrides return false to make Launch print the
        /// incompatibility message.
        /// </summary>
        public virtual bool IsCompatibleWithOs(CdContentType pt)
        {
            return true;
        }
    }
}
