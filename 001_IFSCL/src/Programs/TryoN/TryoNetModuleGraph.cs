/*
 * Displays one TryoNet module as a UI tile. Setup fills the tile's three sprites and its label
 * from the module it fetches out of the network, shows or hides the pass-broken icon for the
 * module's state, and activates the object. Raz clears the tile and hides it again. Enabling the
 * object starts a blink coroutine that repeats until stopped, and its handle is kept in c so that
 * Raz can stop it. OnSelect and OnDeselect only toggle the selected overlay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using IFSCL;
using LyokoAPI;

namespace IFSCL.Programs.TryoN
{
    public class TryoNetModuleGraph : MonoBehaviour
    {

        public TryoNetModuleType moduleType;

        public Image image;
        public Image imageHoloFx;
        public Image imageHL;

        public GameObject lockIcon;
        public GameObject passBrokenIcon;

        public TextMeshProUGUI txt;

        public GameObject selectedState;   

        /// <summary>
        /// Handle of the running RandomBlink coroutine, kept so Raz can stop it; it stays null if
        /// OnEnable ran while the image was disabled.
        /// </summary>
        public Coroutine c;

        public void Setup(TryoNetwork logicActionTryoNetwork, TryoNetModuleType tryoNetworkModuleType, Sprite imageSprite)
        {
            moduleType = tryoNetworkModuleType;

            selectedState.SetActive(false);

            // The image must be enabled before the object is activated below, because OnEnable
            // only starts the blink when image.enabled is true.
            image.enabled = true;

            image.sprite = imageSprite;
            imageHoloFx.sprite = imageSprite;
            imageHL.sprite = imageSprite;

            lockIcon.SetActive(false);

            txt.text = logicActionTryoNetwork.GetModule(tryoNetworkModuleType).nomTraduit.UppercaseFirst();
            OnModuleStateUpdate(logicActionTryoNetwork.GetModule(tryoNetworkModuleType).state);

            this.gameObject.SetActive(true);
        }

        public void OnSelect()
        {
            selectedState.SetActive(true);
        }

        public void OnDeselect()
        {
            selectedState.SetActive(false);
        }

        /// <summary>
        /// Broken and Locked both show the icon and Auto hides it; any other state leaves the icon
        /// as it was.
        /// </summary>
        public void OnModuleStateUpdate(TryoNetState state)
        {
            switch (state)
            {
                case TryoNetState.Broken:
                case TryoNetState.Locked:
                    passBrokenIcon.SetActive(true);
                    break;

                case TryoNetState.Auto:
                    passBrokenIcon.SetActive(false);
                    break;
            }
        }

        public void OnEnable()
        {
            if (image.enabled) c = StartCoroutine(RandomBlink());
        }

        private IEnumerator RandomBlink()
        {
            while (this.enabled)
            {
                // Each cycle waits a random 2 to 6 seconds (Random.value of 0.5 gives 4 s), then
                // flashes the highlight image twice in 0.1 s steps.
                yield return new WaitForSeconds(UnityEngine.Random.value * 4 + 2);
                imageHL.enabled = true;
                yield return new WaitForSeconds(0.1f);
                imageHL.enabled = false;
                yield return new WaitForSeconds(0.1f);
                imageHL.enabled = true;
                yield return new WaitForSeconds(0.1f);
                imageHL.enabled = false;
            }
        }

        public void Raz()
        {
            selectedState.SetActive(false);

            // With the image disabled, reactivating the object without calling Setup again will
            // not restart the blink.
            image.enabled = false;
            image.sprite = null;
            imageHoloFx.sprite = null;
            imageHL.sprite = null;

            passBrokenIcon.SetActive(false);

            this.gameObject.SetActive(false);

            if (c != null) StopCoroutine(c);
        }
    }
}
