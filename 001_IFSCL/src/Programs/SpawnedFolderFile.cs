/*
 * A file icon inside a folder window. Setup binds it to a FolderFileREF, picks a sprite set by
 * file type and leaves it inactive at zero scale. Appear then activates it, plays its appear
 * animation and refreshes its badges. RAZ clears it back to an empty, inactive state. The name
 * passed to Setup becomes both the shown label and onClickTarget, the key UpdateVisual and the
 * diary branch of OnClick use to look up diary or vpack data. OnClick dispatches on the file type
 * to the virtual packer, the picture viewer or vocal synthesizer, or the diary text viewer.
 */
using System;
using System.Linq;
using IFSCL.Database;
using IFSCL.Programs.VPack;
using IFSCL.UI;
using UnityEngine;
using UnityEngine.UI;


namespace IFSCL.Programs
{
    public class SpawnedFolderFile : MonoBehaviour
    {
        /// <summary>
        /// Lookup key for TextDiaryFile and VPackFile. Setup sets it to the raw name, before any
        /// prefix is stripped for display, and RAZ clears it to empty.
        /// </summary>
        public string onClickTarget = "";

        public FolderFileREF fileREF;
        public Image buttonBase;
        public Button button;
        /// <summary>
        /// Badge icons. Setup turns corrupted, lock and new off, UpdateVisual turns corrupted,
        /// outdated and new on or off from file data, and nothing here ever turns lockIcon on.
        /// </summary>
        public GameObject lockIcon, corruptedIcon, outdatedIcon, newIcon;
        public FolderType folderOrigin;


        /// <summary>
        /// Resets the binding and name and deactivates the object, so a later Setup starts from a
        /// blank icon.
        /// </summary>
        public void RAZ()
        {
            name = "file_empty";
            onClickTarget = "";
            fileREF = null;
            folderOrigin = FolderType.defaultFolder;
            gameObject.SetActive(false);
        }

        public void Appear(bool direct = false)
        {
            gameObject.SetActive(true);
            if (direct)
            {
                // Normalized time 1 jumps to the end of the appear state, so a direct appearance
                // skips the animation; layer -1 lets the Animator find the state by name on any
                // layer.
                GetComponent<Animator>().Play("fileJeremie_appear", -1, 1f);
            }
            else
            {
                GetComponent<Animator>().Play("fileJeremie_appear");
            }

            // Run after activation so the badges match the current diary or vpack flags.
            UpdateVisual();
        }

        public void UpdateVisual()
        {
            // Both lookups run. If a key matched both a diary and a vpack file, the vpack's
            // needsReading wins for newIcon because it is set last. Badges of a type that doesn't
            // match keep whatever Setup left.
            if (TextDiaryFile.GetFile(onClickTarget, true) != null)
            {
                corruptedIcon.SetActive(TextDiaryFile.GetFile(onClickTarget)
                    .GetFileRef().cyphered);
                newIcon.SetActive(TextDiaryFile.GetFile(onClickTarget)
                    .GetFileRef()
                    .needsReading);
            }
            if (VPackFile.GetFile(onClickTarget, true) != null)
            {
                outdatedIcon.SetActive(VPackFile.GetFile(onClickTarget)
                    .GetFileRef().outdated);
                newIcon.SetActive(VPackFile.GetFile(onClickTarget).GetFileRef()
                    .needsReading);
            }
        }

        /// <summary>
        /// Must run before Appear. If the sprite set has fewer than four entries it logs and
        /// returns early, leaving onClickTarget, the label and the badges untouched.
        /// </summary>
        public void Setup(string _nom, FolderFileREF _fileREF,
            FolderType _folderType)
        {
            name = "file_" + _nom;
            fileREF = _fileREF;
            folderOrigin = _folderType;
            // Sprite x maj
            Sprite[] spr;

            switch (fileREF.fileType)
            {
                case DesktopFileType.vpackArchive:
                    spr = GameSceneData.instance.vpackFileSprites;
                    break;
                case DesktopFileType.codeBlocksFile:
                    spr = GameSceneData.instance.codeBlocksFileSprites;
                    break;
                default:
                    spr = GameSceneData.instance.defaultFileSprites;
                    break;
            }
            // Index 0 is the normal sprite, 1 disabled, 2 highlighted and selected, 3 pressed, so
            // four sprites are required.
            if (spr.Length < 4)
            {
                MSG.AffCriticalInfo("missingSprites", gameObject);
                return;
            }
            SpriteState spriteState = new SpriteState();
            spriteState.highlightedSprite = spr[2];
            spriteState.pressedSprite = spr[3];
            spriteState.selectedSprite = spr[2];
            spriteState.disabledSprite = spr[1];

            buttonBase.sprite = spr[0];
            button.spriteState = spriteState;

            onClickTarget = _nom;
            corruptedIcon.SetActive(false);
            lockIcon.SetActive(false);
            newIcon.SetActive(false);
            // The icon stays at zero scale and inactive until Appear is called.
            transform.localScale = Vector3.zero;
            // Every "rec" is removed, not only a leading one: "rec_intro" becomes "INTRO", while
            // "record" becomes "ORD".
            gameObject.GetComponentInChildren<TMPro.TextMeshProUGUI>().text =
                _nom.Replace("rec_", "").Replace("rec", "").ToUpper().ToUpper();
            gameObject.SetActive(false);
        }

        public void OnClick()
        {
            // Normalized time 0 restarts the click animation even if it is already playing.
            GetComponent<Animator>().Play("fileJeremie_click", -1, 0f);
            switch (fileREF.fileType)
            {
                case DesktopFileType.vpackArchive: // VPACKARCHIVE
                    PrgVirtualPacker prgV = ProgramsF.GetA_SC<PrgVirtualPacker>();
                    // Vpack archives are resolved by the reference's UUID, not by onClickTarget.
                    prgV.ExecuteFor(VPackFile.GetByUUID(fileREF.UUID));
                    break;
                case DesktopFileType.digitalImage: // RAW COPY OF JERE'S COMPUTER
                    // This one UUID opens the vocal synthesizer on the original computer instead
                    // of the picture viewer.
                    if (fileREF.UUID ==
                        "1703342922:579530:92msgHopper")
                    {
                        PrgVocalSynthetizer prgVocal =
                            ProgramsF.GetAByOS<PrgVocalSynthetizer>(
                                OSTarget.originalComputer);
                        prgVocal.Execution(true);
                    }
                    else
                    {
                        PicExe(fileREF);
                    }

                    break;
                case DesktopFileType.diaryTextFile: // DIARY FILE

                    if (TextDiaryFile.GetFile(onClickTarget) == null)
                    {
                        Debug.LogError("TextDiaryFile " + onClickTarget +
                                       " can't be found");
                    }
                    else
                    {
                        // First open folder window on the closest OS. It is used only to play
                        // sounds, and may be null, hence the ?. calls.
                        PrgFolder fTarget = ProgramsF.GetActionMultipleByOS<PrgFolder>(RealWorld.Pupitre.GetClosestOs()).FirstOrDefault(_prgF => _prgF.IsOpen(false));
                        PrgDiaryTextViewer prgTViewer =
                            ProgramsF.GetAByOS<PrgDiaryTextViewer>(
                                RealWorld.Pupitre.GetClosestOs());
                        // True only when running in the editor, outside gml_newMods, on a file
                        // that is not cyphered.
                        bool storyLockConsolDeverrouille =
                            VarG.gameMode != GameMode.gml_newMods &&
                            TextDiaryFile.GetFile(onClickTarget).GetFileRef()
                                .cyphered == false && Application.isEditor;
                        // Outside gml_newMods, a build opens only cyphered files. Uncyphered ones
                        // get the locked sound and the fileCorrupted popup, unless the editor
                        // bypass above applies.
                        if (VarG.gameMode == GameMode.gml_newMods ||
                            TextDiaryFile.GetFile(onClickTarget).GetFileRef()
                                .cyphered ||
                            storyLockConsolDeverrouille)
                        {
                            fTarget?.PlayOneShot(Singleton<BanqueSonore>
                                .Instance
                                .data.sonJournalFH_openFile);
                            prgTViewer.SetTextDiaryFile(TextDiaryFile.GetFile(onClickTarget), false);
                            prgTViewer.Execution(false);
                            if (storyLockConsolDeverrouille)
                            {
                                MSG.AffDebugInfo("storylock bypass from editor");
                                break;
                            }
                        }
                        else
                        {
                            fTarget?.PlayOneShot(Singleton<BanqueSonore>
                                .Instance
                                .data.sonJournalFH_openFileLocked);
                            PopupManager.DisplayImpossible(TypePopup.fileCorrupted);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Gets the sound source and the OS target from the nearest FFolderPrefab above this icon's
        /// parent. The picture viewer also receives the folder the icon came from.
        /// </summary>
        void PicExe(FolderFileREF _fileRef)
        {
            FFolderPrefab t =
                transform.parent.GetComponentInParent<FFolderPrefab>();
            t.PlayOneShot(Singleton<BanqueSonore>.Instance.data
                .sonJournalFH_openFile);
            PrgPictureViewer.ExecutionMultiple(t.osTarget, _fileRef,
                folderOrigin);
        }
    }
}
