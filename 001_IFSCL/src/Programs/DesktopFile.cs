/*
 * Icon for a desktop file. A click opens the file in the viewer that matches its type, its badges
 * mirror its reference's flags, and, because of ExecuteInEditMode, it snaps to a grid every frame
 * in the editor too. FolderType Origin is reported as an unset folder on Awake.
 */
using IFSCL.RealWorld;
using JetBrains.Annotations;
using UnityEngine;

namespace IFSCL.Programs
{
    [ExecuteInEditMode]
    public class DesktopFile : MonoBehaviour
    {
        public float x;
        public float y;
        public float gridSize = 0.2f;
        public FolderFileREF folderFileRef;
        public FolderType folderType;

        public void Awake()
        {
            if (folderType == FolderType.Origin)
            {
                //error
                MSG.AffCriticalInfo("folder origin not set");
            }
        }

        public void OnClick()
        {
            // Only image files react, by opening a picture viewer on the closest OS. Any other
            // file type does nothing.
            switch (folderFileRef.fileType)
            {
                case DesktopFileType.Image:
                    ProgramsF.GetAByClosestOS<PrgPictureViewer>();
                    PrgPictureViewer.ExecutionMultiple(Pupitre.GetClosestOs(), folderFileRef, folderType);
                    break;
            }
        }

        [UsedImplicitly]
        public void PrintFileRefName()
        {
            Debug.Log(folderFileRef.nom);
        }

        public GameObject newIcon;
        public GameObject corruptedIcon;
        public GameObject outdatedIcon;

        /// <summary>
        /// The file's badges show what its reference holds: to read, cyphered, outdated.
        /// </summary>
        public void UpdateVisual()
        {
            newIcon.SetActive(folderFileRef.needsReading);
            corruptedIcon.SetActive(folderFileRef.cyphered);
            outdatedIcon.SetActive(folderFileRef.outdated);
        }

        public void Update()
        {
            // A gridSize of zero or less turns snapping off.
            if (gridSize > 0.0f)
            {
                // Rounds each axis to the nearest multiple of gridSize and keeps z. With 0.2 the
                // inverse is 5, so x = 1.13 becomes round(5.65) / 5 = 1.2.
                float invertedGridSize = 1.0f / gridSize;

                this.x = Mathf.Round(transform.position.x * invertedGridSize) / invertedGridSize;
                this.y = Mathf.Round(transform.position.y * invertedGridSize) / invertedGridSize;

                transform.position = new Vector3(this.x, this.y, transform.position.z);
            }
        }
    }
}
