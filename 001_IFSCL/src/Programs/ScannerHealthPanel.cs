/*
 * Drives one scanner's health-scan card. Show resets the card, queues an analysis and loads the
 * character's portrait and glow sprites through Addressables, and UpdateHealthInfo feeds the card
 * a warrior's health. All panels share the static oneIsAnalyzing slot, so only one card runs its
 * analysis at a time: DoAnalysis waits for the slot, and the results, Hide, OnDisable and
 * Raz_FromRestart free it. Each panel releases its own earlier sprite loads through ownHandle and
 * ownHandle2, while the static handles track the newest load made by any panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;


using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.AddressableAssets;

namespace IFSCL.Programs
{
    public class ScannerHealthPanel : MonoBehaviour, IScannerHealthPanel
    {
        /// <summary>
        /// Panel that holds the analysis slot, or null when none does; the DoAnalysis loops of
        /// other panels poll it once per second.
        /// </summary>
        public static ScannerHealthPanel oneIsAnalyzing;
        public Image portraitBlur;
        public Image portraitBase;
        public EvdevoTools.FillToNumber fillToNumber;
        public Image healthIcon;
        public Image blackBg;
        public GameObject preciseInfoPanel;
        public Coroutine analysisCC;
        public GameObject whiteBg;
        public RawImage rawVideo;
        public Animator animator;
        /// <summary>
        /// Set once a result is shown. UpdateHealthInfo skips Show while it is true, and both hide
        /// paths clear it so the next show analyzes again.
        /// </summary>
        public bool analyzed;
        public RealWorld.ScannerUIContainer container;

        /// <summary>
        /// Frees the slot if this panel held it, so an inactive panel cannot block the DoAnalysis
        /// of every other panel.
        /// </summary>
        void OnDisable()
        {
            if (oneIsAnalyzing == this)
            {
                oneIsAnalyzing = null;
            }
        }
        public void Show(CharacterBase character, CostumeType costumeType)
        {
            gameObject.SetActive(true);
            preciseInfoPanel.gameObject.SetActive(false);
            healthIcon.gameObject.SetActive(false);
            blackBg.gameObject.SetActive(false);
            whiteBg.SetActive(true);
            animator.Play("Show");

            // Showing again restarts the analysis, so a slot this panel already holds is released
            // before the new DoAnalysis queues for it.
            if (oneIsAnalyzing == this)
            {
                oneIsAnalyzing = null;
            }
            // Coroutines start only in play mode, and any earlier analysis is stopped first so one
            // panel never runs two.
            if (Application.isPlaying)
            {
                if (analysisCC != null) StopCoroutine(analysisCC);
                analysisCC = StartCoroutine(DoAnalysis());
            }

            // Start an asynchronous load operation for the sprite
            string assetName = "health_" + character.ToString().ToLower() + "_" + costumeType.ToString();
            // Example: a character named Name with the combat costume gives
            // HealthScan/health_name_combat.psd[health_name_combat]; only the character part is
            // lowercased.
            string key = "HealthScan/" + assetName + ".psd[" + assetName + "]";

            // Each panel releases only its own previous load, so another panel's portrait stays
            // loaded while it is displayed.
            if (ownHandle.IsValid())
            {
                Addressables.Release(ownHandle);
            }
            // Asynchronously load the sprite asset
            handle = Addressables.LoadAssetAsync<Sprite>(key);
            // The static handle records the newest load from any panel, while ownHandle keeps this
            // panel's load for release on the next Show or in OnDestroy.
            ownHandle = handle;
            // A failed base portrait raises a critical in-game message, while a failed glow load
            // below only logs an error.
            handle.Completed += operation =>
            {
                if (operation.Status == AsyncOperationStatus.Succeeded)
                {
                    // Assign the loaded sprite to the target
                    Sprite mySprite = operation.Result;
                    portraitBase.sprite = mySprite;
                }
                else
                {
                    // Report an error message if the asset fails to load
                    MSG.AffCriticalInfo("Asset for " + key + " failed to load.", null, true);
                }
            };

            // Start an asynchronous load operation for the sprite
            string assetGlowName = "health_" + character.ToString().ToLower() + "_" + costumeType.ToString() + "_glow";
            string key2 = "HealthScan/" + assetGlowName + ".psd[" + assetGlowName + "]";

            if (ownHandle2.IsValid())
            {
                Addressables.Release(ownHandle2);
            }
            // Asynchronously load the sprite asset
            handle2 = Addressables.LoadAssetAsync<Sprite>(key2);
            ownHandle2 = handle2;
            handle2.Completed += operation =>
            {
                if (operation.Status == AsyncOperationStatus.Succeeded)
                {
                    // Assign the loaded sprite to the target
                    Sprite mySprite = operation.Result;
                    portraitBlur.sprite = mySprite;
                }
                else
                {
                    // Log an error message if the asset fails to load
                    Debug.LogError("Asset for " + key2 + " failed to load.");
                }
            };
        }



        /// <summary>
        /// Newest loads started by any panel; only Raz_FromRestart reads them.
        /// </summary>
        static AsyncOperationHandle<Sprite> handle;
        static AsyncOperationHandle<Sprite> handle2;
        private AsyncOperationHandle<Sprite> ownHandle;
        private AsyncOperationHandle<Sprite> ownHandle2;

        private void OnDestroy()
        {
            if (ownHandle.IsValid())
            {
                Addressables.Release(ownHandle);
            }
            if (ownHandle2.IsValid())
            {
                Addressables.Release(ownHandle2);
            }
        }


        /// <summary>
        /// Restart reset: releases the newest loads held in the static handles and empties the
        /// analysis slot.
        /// </summary>
        public static void Raz_FromRestart()
        {
            if (handle.IsValid())
            {
                Addressables.Release(handle);
            }
            if (handle2.IsValid())
            {
                Addressables.Release(handle2);
            }
            ScannerHealthPanel.oneIsAnalyzing = null;
        }
        /// <summary>
        /// Given a warrior, shows the combat-costume card only if no result is on screen yet, then
        /// refreshes the gauge and the silhouette; given null, plays the animated hide.
        /// </summary>
        public void UpdateHealthInfo(LyokoGuerrier lg = null)
        {
            if (lg != null)
            {
                if (!analyzed) Show(lg.character, CostumeType.combat);
                UpdateHealth(lg.dnaProtocols.destabilizedHealth, lg.dnaProtocols.stabilizedHealthQuantity);
                
            }
            else
            {
                Hide(false);
            }
        }
        /// <summary>
        /// healthQuantity is read as a percentage, so 75 fills the gauge to 0.75. The silhouette
        /// texture comes from the bridge delegate, and the destabilized variant is requested when
        /// destabilized is true; with no delegate registered the texture becomes null.
        /// </summary>
        private void UpdateHealth(bool destabilized, int healthQuantity)
        {
            fillToNumber.SetFillValue(healthQuantity / 100f);
            if (destabilized)
            {
                rawVideo.texture = ProgramsBridge.scannersSilhouetteTexture?.Invoke(true);
            }
            else
            {
                rawVideo.texture = ProgramsBridge.scannersSilhouetteTexture?.Invoke(false);
            }
        }

        public void Hide(bool direct)
        {
            if (!gameObject.activeSelf) return;

            if (oneIsAnalyzing == this)
            {
                oneIsAnalyzing = null;
            }

            // With direct the panel hides at once; otherwise the Hide animation plays and the
            // panel stays active until Anm_OnHideComplete runs.
            if (direct)
            {
                analyzed = false;
                gameObject.SetActive(false);
            }
            else
            {
                animator.Play("Hide");
            }
        }
        public void Anm_OnHideComplete()
        {
            analyzed = false;
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Polls once per second until no panel holds the slot, claims it, shows the analysis icon
        /// for two seconds, then reports a positive result, which frees the slot.
        /// </summary>
        public IEnumerator DoAnalysis()
        {
            while (oneIsAnalyzing != null)
            {
                yield return new WaitForSeconds(1);
            }
            oneIsAnalyzing = this;

            healthIcon.gameObject.SetActive(true);
            yield return new WaitForSeconds(2f);
            OnPositiveResult();
        }

        public void OnNegativeResult()
        {
            analyzed = true;
            preciseInfoPanel.gameObject.SetActive(false);
            healthIcon.gameObject.SetActive(false);
            blackBg.gameObject.SetActive(false);
            whiteBg.SetActive(true);
            oneIsAnalyzing = null;
        }
        /// <summary>
        /// Marks the card analyzed, reveals the detailed info over the black background and frees
        /// the slot.
        /// </summary>
        public void OnPositiveResult()
        {
            analyzed = true;
            preciseInfoPanel.gameObject.SetActive(true);
            healthIcon.gameObject.SetActive(false);
            blackBg.gameObject.SetActive(true);
            whiteBg.SetActive(true);
            oneIsAnalyzing = null;
        }
    }
}
