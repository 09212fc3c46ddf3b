/*
 * Sets up the floppy-disk player window for whatever content type is inserted, and tints or dims
 * its icon. Launch first runs the base check and stops if it fails. It then picks a display mode
 * from the content type and the code's coding status: schematics, struct initialisation, source
 * code, unknown code or ejected (NULL). Each mode turns mcodeInit, fondAppli and the sync tooltip
 * on or off, and sets playingProgram to the program that handles the content, or to null. StartSim
 * and EndSim switch the mcodeInit animator between its simulation and idle states.
 */
using DG.Tweening;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FFdPlayerPrefab : FGenericDevicePlayerPrefab<PrgFdPlayer>
    {
        /// <summary>
        /// Icon tint used while macroOpenedOver is true; it overrides the eject and selection
        /// dimming in UpdateVisual.
        /// </summary>
        [SerializeField] public Color workingColor;
        public bool macroOpenedOver;

        public GameObject mcodeInit;

        public CdContentType selectedType;
        public ReadySyncTooltip syncReadyTooltip;
        public TerminalCmdContainer cmdContainer;

        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);

            cmdContainer.Init();
        }

        /// <summary>
        /// macroOpenedOver takes priority. Otherwise the icon is white, fully opaque while ejecting
        /// or when a content type is selected, and dimmed to 0.35 alpha when neither holds.
        /// </summary>
        public override void UpdateVisual()
        {
            if (macroOpenedOver)
            {
                icon.color = workingColor;
            }
            else
            {
                icon.color = Color.white;
                if (cdAction == CdAction.EJECT || selectedType != CdContentType.NULL)
                    icon.SetTransparency(1);
                else
                    icon.SetTransparency(0.35f);
            }
        }

        /// <summary>
        /// Activation runs only when the window is open and the state is not NULL. A closed window
        /// or a NULL state deactivates, whatever the other argument is.
        /// </summary>
        public void EvaluateActivation(StorageState _selectedType, bool isOpened)
        {
            if (isOpened && _selectedType != StorageState.NULL)
                Activation();
            else
                Deactivation();
        }

        public void StartSim()
        {
            // Normalized time 0 restarts the state from its first frame even if it is already
            // playing.
            mcodeInit.GetComponent<Animator>().Play("FdMcodeStructureSim", 0, 0);
        }

        public void EndSim()
        {
            mcodeInit.GetComponent<Animator>().Play("FdMcodeStructureIdle", 0, 0);
        }

        public override bool Launch(CdContentType pt)
        {
            if (!base.Launch(pt))
                return false;

            // Cleared up front so that any branch that does not assign a program, such as
            // COMPLETED code, cannot leave a stale program from an earlier disk.
            playingProgram = null;

            if (InventoryUtils.IsPlanFd(pt))
            {
                cmdContainer.Show("tryonet");
                // Prepended rather than appended, so the newest status header sits above the
                // earlier console text.
                contentTXT.text = separation + "LOADING SCHEMATICS\n" + contentTXT.text;
                mcodeInit.gameObject.SetActive(true);
                fondAppli.gameObject.SetActive(false);
                syncReadyTooltip.gameObject.SetActive(false);

                mcodeInit.GetComponent<Animator>().Play("FdMcodeStructureIdle", -1, 0);
                playingProgram = ProgramsF.GetAByOS<PrgTryoNet>(osTarget);
            }
            else if (pt == CdContentType.NULL)
            {
                cmdContainer.Hide();
                // Ejecting notifies each open program on this OS's console through OnFdRemoved
                // before the default background is restored.
                foreach (var p in Pupitre.GetByOS(osTarget).programs)
                    if (p.IsOpen())
                        p.OnFdRemoved();

                mcodeInit.gameObject.SetActive(false);
                fondAppli.gameObject.SetActive(true);
                syncReadyTooltip.gameObject.SetActive(false);
            }
            else
            {
                // No code entry for this content type: every panel is hidden and nothing is handed
                // off.
                if (SoftwareCode.GetByEnum(pt, true) == null)
                {
                    cmdContainer.Hide();
                    mcodeInit.gameObject.SetActive(false);
                    fondAppli.gameObject.SetActive(false);
                    syncReadyTooltip.gameObject.SetActive(false);
                    playingProgram = null;
                }
                else if (SoftwareCode.GetByEnum(pt).codingStatus == CodingStatus.STRUCT)
                {
                    cmdContainer.Show("struct");
                    contentTXT.text = separation + "INITIATE SOURCECODE\n" + contentTXT.text;
                    mcodeInit.gameObject.SetActive(true);
                    fondAppli.gameObject.SetActive(false);
                    syncReadyTooltip.gameObject.SetActive(false);

                    mcodeInit.GetComponent<Animator>().Play("FdMcodeStructureIdle", 0);
                    playingProgram = ProgramsF.GetAByOS<PrgConsoleCode>(osTarget);
                }
                else
                {
                    cmdContainer.Show("macroc");
                    contentTXT.text = separation + "LOADING SOURCECODE\n" + contentTXT.text;
                    // STARTED code shows the structure view and the sync-ready tooltip, and hands
                    // off to no program.
                    if (SoftwareCode.GetByEnum(pt).codingStatus == CodingStatus.STARTED)
                    {
                        mcodeInit.gameObject.SetActive(true);
                        fondAppli.gameObject.SetActive(false);
                        mcodeInit.GetComponent<Animator>().Play("FdMcodeStructureIdle", 0);
                        syncReadyTooltip.gameObject.SetActive(true);
                        playingProgram = null;
                    }

                    // Statuses other than STARTED and COMPLETED open the macro code editor.
                    // COMPLETED changes no panel and keeps playingProgram null.
                    if (SoftwareCode.GetByEnum(pt).codingStatus != CodingStatus.STARTED &&
                        SoftwareCode.GetByEnum(pt).codingStatus != CodingStatus.COMPLETED)

                    {
                        mcodeInit.gameObject.SetActive(false);
                        fondAppli.gameObject.SetActive(true);
                        syncReadyTooltip.gameObject.SetActive(false);
                        playingProgram = ProgramsF.GetAByOS<PrgMacroCodeEditor>(osTarget);
                    }
                }
            }
            
            // Reached for every content type once the base launch has accepted it.
            return true;
        }
    }
}
