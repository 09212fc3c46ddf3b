using System.Linq;
using IFSCL.Database;
using IFSCL.RealWorld;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class DesktopFolder : MonoBehaviour
    {
        public float x;
        public float y;
        public float gridSize = 0.2f;
        public bool snapToGrid = true;
        public FolderType folderType;
        public SubFolderType subFolderType;
        public TextMeshProUGUI labelTXT;
        public UnityAction onClickPrgLink;
        public Image baseImage;
        public Image outlineImage;


        //This function lets Create event messages from the program to the UI Script
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.desktopFolderOnNewFileRead = _ft => OnNewFileRead(_ft);
            ProgramsBridge.desktopFolderDisplayFolder = (_ft, _onOff) => DisplayFolder(_ft, _onOff);
        }

        public void Start()
        {
            //we dont want to do these at edit time
            if (!Application.isPlaying)
            {
                return;
            }

            SetTitle();
            UpdateOutline();
        }

        /// <summary>
        /// Subfolders run their linked action; only an Origin folder opens the folder program.
        /// </summary>
        public void OnClick()
        {
            if (subFolderType != SubFolderType.Origin)
            {
                onClickPrgLink?.Invoke();
                return;
            }

            PrgFolder.ExecutionMultiple(Pupitre.GetClosestOs(), folderType);
        }

        //On Desktop PC ou LP
        public static void DisplayFolder(FolderType fType, bool onOff)
        {
            // Needs both the PC and the LP desktop to exist, because this one applies the change
            // to both with no null check.
            var _pc = (DesktopFolderAndFiles) PupitrePc_Generic.instancePC_J.desktop;
            var _lp = (DesktopFolderAndFiles) PupitreLp.instance.desktop;

            _pc.GetFolder(fType).gameObject.SetActive(onOff);
            _pc.GetFolder(fType).SetTitle();
            _pc.GetFolder(fType).UpdateOutline();

            _lp.GetFolder(fType).gameObject.SetActive(onOff);
            _lp.GetFolder(fType).SetTitle();
            _lp.GetFolder(fType).UpdateOutline();
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Setup(FolderType fType)
        {
            gameObject.SetActive(true);
            folderType = fType;
            subFolderType = SubFolderType.Origin;
            SetVisual();
            SetTitle();
            UpdateOutline();
        }

        /// <summary>
        /// Subfolders set gridSize to 0 so Update never snaps them, and each gets a name from its
        /// subtype.
        /// </summary>
        public void Setup(FolderType fType, SubFolderType subFType, UnityAction _onClick)
        {
            gridSize = 0.0f;
            gameObject.SetActive(true);
            folderType = fType;
            subFolderType = subFType;
            SetVisual();
            SetTitle();
            UpdateOutline();
            this.onClickPrgLink = _onClick;

            if (subFType != SubFolderType.Origin)
            {
                this.name = "folder_" + subFType.ToString();
            }
        }

        //event
        public static void OnNewFileRead(FolderType fType)
        {
            //UPDATE PC
            if (PupitrePc_Generic.instancePC_J)
            {
                var _reference = (DesktopFolderAndFiles) PupitrePc_Generic.instancePC_J.desktop;
                _reference.GetFolder(fType).UpdateOutline();

                foreach (var _file in _reference.files)
                {
                    _file.UpdateVisual();
                }
            }

            //UPDATE LP
            if (PupitreLp.instance)
            {
                var _reference = (DesktopFolderAndFiles) PupitreLp.instance.desktop;
                _reference.GetFolder(fType).UpdateOutline();

                foreach (var _file in _reference.files)
                {
                    _file.UpdateVisual();
                }
            }
        }

        public void SetVisual()
        {
            switch (subFolderType)
            {
                case SubFolderType.Origin:
                    baseImage.sprite = GameSceneData.instance.folderDefaultSprites[0];
                    outlineImage.sprite = GameSceneData.instance.folderDefaultSprites[1];
                    break;

                case SubFolderType.Scans:
                    baseImage.sprite = GameSceneData.instance.folderDefaultSprites[0];
                    outlineImage.sprite = GameSceneData.instance.folderDefaultSprites[1];
                    break;

                case SubFolderType.VPacks:
                    baseImage.sprite = GameSceneData.instance.folderVPackSprites[0];
                    outlineImage.sprite = GameSceneData.instance.folderVPackSprites[1];
                    break;

                case SubFolderType.Others:
                    baseImage.sprite = GameSceneData.instance.folderDefaultSprites[0];
                    outlineImage.sprite = GameSceneData.instance.folderDefaultSprites[1];
                    break;

                case SubFolderType.CodeblockData:
                    baseImage.sprite = GameSceneData.instance.folderCodeBlocksSprites[0];
                    outlineImage.sprite = GameSceneData.instance.folderCodeBlocksSprites[1];
                    break;

                case SubFolderType.TchatMessage:
                    baseImage.sprite = GameSceneData.instance.folderDefaultSprites[0];
                    outlineImage.sprite = GameSceneData.instance.folderDefaultSprites[1];
                    break;

                default:
                    baseImage.sprite = GameSceneData.instance.folderDefaultSprites[0];
                    outlineImage.sprite = GameSceneData.instance.folderDefaultSprites[1];
                    break;
            }
        }

        public void SetTitle()
        {
            // A subfolder is labelled by its subtype; only an Origin folder uses the folder type.
            if (subFolderType != SubFolderType.Origin)
            {
                switch (subFolderType)
                {
                    case SubFolderType.Scans:
                        labelTXT.text = "SCANS";
                        break;
                    case SubFolderType.CodeblockData:
                        labelTXT.text = "BLOCKS CODE";
                        break;
                    case SubFolderType.VPacks:
                        labelTXT.text = "VPACKS";
                        break;
                    case SubFolderType.TchatMessage:
                        labelTXT.text = "TCHAT";
                        break;
                    case SubFolderType.Others:
                        labelTXT.text = MSG.GetWord("others").ToUpper();
                        break;
                    case SubFolderType.Origin:
                    default:
                        labelTXT.text = "";
                        break;
                }
               
                return;
            }

            switch (folderType)
            {
                case FolderType.Icons:
                case FolderType.DiaryMeeting:
                case FolderType.DiaryOdd:
                    labelTXT.text = MSG.GetWord("folder_personalDiary");
                    break;
                case FolderType.Data:
                    labelTXT.text = "data";
                    break;
                case FolderType.Origin:
                default:
                    labelTXT.text = "";
                    break;
            }
        }

        /// <summary>
        /// Hidden by default, the outline shows only when some file in the folder still needs
        /// reading.
        /// </summary>
        public void UpdateOutline()
        {
            outlineImage.gameObject.SetActive(false);

            var _fileList = DesktopFolderDB.GetFilesByFolderType(folderType, subFolderType, true);

            if (_fileList != null)
            {
                // The first GetFile call, with true, guards the second, with false, so a missing
                // diary file is skipped.
                if (_fileList.Any(fileReference =>
                    TextDiaryFile.GetFile(fileReference.nom, true) != null && TextDiaryFile.GetFile(fileReference.nom, false).GetFileRef().needsReading))
                {
                    outlineImage.gameObject.SetActive(true);
                }
            }
        }

        public void Update()
        {
            // Snapping needs both a positive gridSize and snapToGrid to be set.
            if (gridSize > 0.0f && this.snapToGrid)
            {
                float invertedGridSize = 1.0f / gridSize;

                this.x = Mathf.Round(transform.position.x * invertedGridSize) / invertedGridSize;
                this.y = Mathf.Round(transform.position.y * invertedGridSize) / invertedGridSize;

                transform.position = new Vector3(this.x, this.y, transform.position.z);
            }
        }
    }
}
