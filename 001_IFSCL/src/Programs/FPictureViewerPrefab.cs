/*
 * Shows a picture file in a window that reveals it through a pixel-dissolve loading effect.
 * SetFile resolves a reference by UUID and resets every effect to the unloaded state: pixel
 * offsets at their minimum, alpha 0.1, mask full and loader empty. It also resizes the window
 * through ac. LoadFile then either jumps straight to the loaded state or starts AppearFile on a
 * repeating invoke. Each AppearFile tick adds one percent until 100, then fades the loader out,
 * fades the photo group in and cancels the invoke.
 */
using DG.Tweening;
using IFSCL.Database;
using IFSCL.Save;
using MyBox;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FPictureViewerPrefab : FContentPrefab<PrgPictureViewer>
    {
        public Image fileSprite;
        public _2dxFX_Pixel fileSpritePixel;

        public _2dxFX_Pixel photoSpritePixel;

        public GameObject photoEnsemble;
        public Text photoTitleTXT;
        public Text photoDateTXT;

        public CanvasGroup loaderCanvas;
        public Image loaderFill;
        public Image maskFill;

        public float loadingPercentage = 0;

        public PrgPictureViewer ac;

        public int indexInList;
        public IFSCL.Database.PictureFile loadedPictureFile;

        public FolderType folder;

        /// <summary>
        /// The file sprite's pixel offset runs from 32 when unloaded to 800 when loaded; AppearFile
        /// spans the 768 between them.
        /// </summary>
        public const float minOffsetFile = 32;
        public const float maxOffsetFile = 32+768;

        /// <summary>
        /// The photo's pixel offset runs from 16 to 400, a 384 span, in the same way as the file
        /// offsets.
        /// </summary>
        public const float minOffsetPhoto = 16;
        public const float maxOffsetPhoto = 16+384;

		public void SetFile(FolderFileREF _fileRef, FolderType _folderType)
		{
			if (_fileRef != null)
			{
                // Looks the file up by UUID; if no file is found, the other overload logs the null
                // and returns.
                SetFile(PictureFile.GetFileByUUID(_fileRef.UUID), _folderType);
            }
            else
			{
                MSG.AffCriticalInfo("trying to set null FolderFileREF");
            }
		}

        public void SetFile(IFSCL.Database.PictureFile _file, FolderType _folderType)
        {
            if (_file == null)
            {
                Debug.LogError("pictureFile to set is NULL");
                return;
            }
            folder = _folderType;
            Debug.Log("SET FILE " + _file);
            loadedPictureFile = _file;
            fileSprite.sprite = _file.sprite;
            fileSprite.gameObject.SetActive(true);
            photoEnsemble.SetActive(false);

            fileSpritePixel._Alpha = 0.1f;
            fileSpritePixel._Offset = minOffsetFile;

            photoSpritePixel._Alpha = 0.1f;
            photoSpritePixel._Offset = minOffsetPhoto;

            photoSpritePixel.enabled = true;

            loadingPercentage = 0;
            maskFill.fillAmount = 1;
            loaderFill.fillAmount = 0; 
            loaderCanvas.alpha = 1;

            // Resizes the window from the file's two windowSize values before any loading starts.
            ac.ChangerTailleOriginelle(_file.windowSize[0], _file.windowSize[1], true);

            // When saved game data is being loaded, the animation is skipped and the loaded state
            // is applied at once.
            if(SaveGameManager.isLoadingSavedGameData)
                LoadFile(true);
        }

        #region file loading management

        public void LoadFile(bool direct)
        {
            if (direct)
            {
                // The direct path sets the same end values AppearFile reaches at 100, but without
                // fades or sound.
                loaderCanvas.alpha = 0;
                loadingPercentage = 100;
                fileSpritePixel._Alpha = 1;
                fileSpritePixel._Offset = maxOffsetFile;

                photoSpritePixel._Alpha = 1;
                photoSpritePixel._Offset = maxOffsetPhoto;
                photoSpritePixel.enabled = false;
                maskFill.fillAmount = 0;
            }
            else
            {
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.pictureFileLoading);
                // First tick after 0.1 s, then every 0.01 s; at one percent per tick the reveal
                // takes 100 ticks.
                InvokeRepeating("AppearFile", 0.1f, 0.01f);
            }
        }
        void AppearFile()
        {
            // While paused or restarting, the tick is skipped and the percentage holds, so loading
            // resumes where it stopped.
            if (VarG.modePause || RAZ.isRestarting)
            {
                return;
            }

            loadingPercentage ++;
            if (fileSpritePixel.gameObject.activeSelf)
                fileSpritePixel._Offset = 768 * loaderFill.fillAmount + minOffsetFile;
            if (photoSpritePixel.gameObject.activeSelf)
                photoSpritePixel._Offset = 384 * loaderFill.fillAmount + minOffsetPhoto;

            // loadingPercentage is a float, so this division keeps fractions; the loader fill and
            // the mask fill always sum to 1.
            loaderFill.fillAmount = loadingPercentage / 100;
            maskFill.fillAmount = 1 - (loadingPercentage / 100);

            // The offsets are pinned to their maximum and the pixel effects turned off, then both
            // fades run over 1 second; CancelInvoke with no argument stops every invoke on this
            // component.
            if (loadingPercentage >= 100f)
            {
                fileSpritePixel._Offset = maxOffsetFile;
                fileSpritePixel.enabled = false;
                photoSpritePixel._Offset = maxOffsetPhoto;
                photoSpritePixel.enabled = false;
                loaderCanvas.GetComponent<CanvasGroup>().DOFade(0, 1);
                loadingPercentage = 100;
                photoEnsemble.GetComponent<CanvasGroup>().DOFade(1, 1);
                CancelInvoke();
            }
        }
        #endregion
    }
}
