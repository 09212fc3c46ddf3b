using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
    /// <summary>
    /// Height and zoom gauges for the map camera. They fade in while either value moves or Ctrl is
    /// held, and fade out two seconds after.
    /// </summary>
    public class ZoomGrid_VMAP : MonoBehaviour
    {
        public CanvasGroup canvasGroup;
        public bool shouldDisplay = false;
        public FadingStatus fadingStatus = FadingStatus.none;

		public TextMeshProUGUI heightValueTXT; // heightInViewMeter_TXT
		public RectTransform blockHeight; // HeightMeter_TXT
		public float blockHeightMinY = 0;
		public float blockHeightMaxY = 0;
		public float blockHeightTotal = 0; // <= difference entre [height max et min]
		public float lookHeight_nmz; // nmz = normalized
		public float currentHeight_nmz;
		public float targetHeight_asAnchor; // si on remplacé par un .sizeDelta, toute la barre sera agrandie

		public Image heightMeterHL; // HeightMeterLight
		public CanvasGroup hGroup;
		//[Height lock]
        public Image heightLock;
	    public Color heightLockRed;
        public Color heightLockBlue;

		[SerializeField]public float moveDampening = 1.2f;

		public TextMeshProUGUI zoomValueTXT;
		public RectTransform blockZoom;
		public float blockZoomWidthMin = 0;
		public float blockZoomWidthMax = 0;
		public CanvasGroup zGroup;
		public float blockZoomWidthTotal = 0; // <= difference entre [largeur max et min]
		public float zoomCam_nmz; // nmz = normalized
		public float currentZoomCam_nmz;
		public float targetZoom_asAnchor; // si on remplacé par un .sizeDelta, toute la barre sera agrandie

        public FVirtualMapPrefab vmapPrefab;

        // temporaire. En attente de passer par les classes...
        float lookHeight_MIN;
        float lookHeight_MAX;
        float zoomCam_MIN;
        float zoomCam_MAX;

        // references
        Coroutine BackToBlueCC;

        void Start()
        {
            heightLock.gameObject.SetActive(false);
            // The literal format string is shown until the first change fills in real numbers.
            zoomValueTXT.text = "{0:0000}"; // Initialisation
            heightValueTXT.text = "{0:0000}"; // Initialisation
			canvasGroup.gameObject.SetActive(false);
			canvasGroup.alpha = 0;
			fadingStatus = FadingStatus.none;

            // Pré-Calculs
            blockHeightTotal = blockHeightMaxY - blockHeightMinY;
            blockZoomWidthTotal = blockZoomWidthMax - blockZoomWidthMin;
        }

		public void Update() {
            // Reset every frame, so the gauge only stays shown while something sets it again this
            // frame.
            shouldDisplay = false;

            // >< Si la vmap jouable est bien accessible
            if (VmapCam.instance)
            {
                lookHeight_MIN = VmapCam.instance.rtsCam.MinBounds.y;
                lookHeight_MAX = VmapCam.instance.rtsCam.MaxBounds.y;
                zoomCam_MIN = VmapCam.instance.rtsCam.MinDistance;
                zoomCam_MAX = VmapCam.instance.rtsCam.MaxDistance;

                // MODIFICATION DES PARAMETRES
                // .:. HAUTEUR .:.
                // On calcule la valeur 'normalisée' de la hauteur actuelle, et on l'arrondit à 2 chiffres exacts après la virgule
                lookHeight_nmz = Mathf.Floor(((VmapCam.instance.rtsCam.LookAt.y - lookHeight_MIN) / (lookHeight_MAX - lookHeight_MIN)) * 100) / 100/*car 2 chiffre exacte après virgule*/;

				// Si on 'vient' de regarder à une hauteur différente (on arrive par ascenseur / appuie touche hHaut bas)
				if (currentHeight_nmz != lookHeight_nmz)
				{
                    shouldDisplay = true;

					// Calcule actuelle dpuis telle vers targe [float utilisable comme %]
					currentHeight_nmz = StepToward(currentHeight_nmz, lookHeight_nmz);
					
					// A_S_Anchor = Valeur_nmz_actuelle x Nombre_Toterale_Unitère_Anchor + minimum_Anchor ["retourne" sur l'échelle [a,b] la valeur qui était sur l'échelle [0,1]]
					targetHeight_asAnchor = blockHeightTotal * currentHeight_nmz + blockHeightMinY;
					
					// Valeur Affichable_xyz = (Valeur_nmz_actuelle) x (Nombre_Totale_Unitaire_xyz)
					heightValueTXT.text = string.Format("{0:0000}", (blockHeightTotal * currentHeight_nmz));

					// Change la valeur affichée, en mettant le blockHeight au bonne endroit
                    blockHeight.anchoredPosition = new Vector2(
						blockHeight.anchoredPosition.x,
						targetHeight_asAnchor
					);
				}


				// .:. ZOOM .:.
				// On calcule la valeur 'normalisée' du zoom actuel, et on l'arrondit à 2 chiffres exacts après la virgule.
				// Le "1f -" inverse la barre de zoom.
				zoomCam_nmz = 1f - Mathf.Floor(((VmapCam.instance.rtsCam.Distance - zoomCam_MIN) / (zoomCam_MAX - zoomCam_MIN)) * 100) / 100/*car 2 chiffre exacte après virgule*/;

				// Si on 'vient' de changer de zoom
				if (currentZoomCam_nmz != zoomCam_nmz)
				{
                    shouldDisplay = true;

					// Calcule actuelle dpuis telle vers targe [float utilisable comme %]
					currentZoomCam_nmz = StepToward(currentZoomCam_nmz, zoomCam_nmz);

					// A_S_Anchor = Valeur_nmz_actuelle x Nombre_Toterale_Unitère_Anchor + minimum_Anchor ["retourne" sur l'échelle [a,b] la valeur qui était sur l'échelle [0,1]]
					targetZoom_asAnchor = blockZoomWidthTotal * currentZoomCam_nmz + blockZoomWidthMin;

					// Valeur Affichable_xyz = (Valeur_nmz_actuelle) x (Nombre_Totale_Unitaire_xyz)
					zoomValueTXT.text = string.Format("{0:0000}", blockZoomWidthTotal * currentZoomCam_nmz);

					// Change la valeur affichée, en mettant le blockZoom au bonne endroit
					blockZoom.anchoredPosition = new Vector2(
						targetZoom_asAnchor,
						blockZoom.anchoredPosition.y
						);
				}


				// pour faciliter le "changement" du zoom, il est temporairement ajouté la possibilité d'utiliser cette action sans la molette
				if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
				{
                    shouldDisplay = true;
					SetHeightMeterHL(true);
				}
				else
				{
					SetHeightMeterHL(false);
                }


                // Si on suit une cible et que ce n'est pas le localisateur
                if (VmapCam.instance.rtsCam._followTarget != null && VmapCam.instance.rtsCam._followTarget.name.ToLower() != "localisateurCRD".ToLower())
                {
                    heightLock.gameObject.SetActive(true);

                    // 'on change la couleur du cadenas'
                    if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
                    {
                        // The lock turns red only while Ctrl is held and the wheel is scrolled in
                        // the same frame. Otherwise it returns to blue after a delay.
                        SetHeightLockRed(Input.mouseScrollDelta.y != 0);
                    }
                    else
                    {
                        SetHeightLockRed(false);
                    }

                    // rétablit l'alpha du zoom
                    zGroup.alpha = 1;
                }
                else
                {// sinon, masque le cadenas
                    heightLock.gameObject.SetActive(false);
					
					// quand on enfonce ctrl le zoom devient transparent
					if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
						zGroup.alpha = 0.10f;//super transparent
					else
                        zGroup.alpha = 1;
                }
            }

            // ^^ Affichage
            // On vérifie si on va réaffiché les labels [et ne pas spam Coroutine si animation programmée et lancée]
			if (fadingStatus != FadingStatus.goingIn && shouldDisplay)
			{
				// Restarts the fade only when fully hidden or fading out, so repeated frames do
				// not restart an in-progress fade-in.
				if (canvasGroup.alpha == 0 || fadingStatus == FadingStatus.goingOut)
				{
					Show();
				}
			}

			// ^ Masquage
            if (fadingStatus != FadingStatus.goingOut && shouldDisplay == false)
			{
				if (canvasGroup.alpha == 1 || fadingStatus == FadingStatus.goingIn)
				{
					Hide();
				}
			}
		}

		// Lerp vers la cible, arrondi à 2 chiffres dans le sens du mouvement, sans dépasser la cible.
		private float StepToward(float current, float target)
		{
			float lerped = Mathf.Lerp(current, target, Time.deltaTime * moveDampening) * 100;
			if (target > current)
				return Mathf.Min(Mathf.Ceil(lerped) / 100, target);
			return Mathf.Max(Mathf.Floor(lerped) / 100, target);
		}

		private void SetHeightMeterHL(bool onOff)
		{
			heightMeterHL.gameObject.SetActive(onOff);
		}

		/// <summary>
		/// Met le cadenas en rouge <br></br>
		///  ou lance la coroutine du retour au bleu <br></br>
		///  si elle n'existe pas déjà.
		/// </summary>
		/// <param name="onOff"></param>
		private void SetHeightLockRed(bool onOff)
		{
			if (onOff)
			{
				// A pending return to blue is cancelled so the red stays while scrolling
				// continues.
				if(BackToBlueCC != null) StopCoroutine(BackToBlueCC);
				BackToBlueCC = null;
				heightLock.color = heightLockRed;
			}
			else
				if (BackToBlueCC == null)
				{
					BackToBlueCC = StartCoroutine(BackToBlue());
				}
		}

		public IEnumerator BackToBlue()
		{
			// Loops only while red, then clears the handle so a later call can start it again.
			while (heightLock.color == heightLockRed)
			{
				yield return new WaitForSeconds(1);
				heightLock.color = heightLockBlue;
			}
			BackToBlueCC = null;
		}

		public void Show()
		{
			fadingStatus = FadingStatus.goingIn;
			canvasGroup.gameObject.SetActive(true);
			// Kills any running fade, including the delayed fade-out, before fading in.
			canvasGroup.DOKill();

			// Anim
			canvasGroup
					.DOFade(1, 0.5f)
					.SetSpeedBased()
					.OnComplete(() => {
                        // Met fin à l'état de déplacement
                        fadingStatus = FadingStatus.none;
					})
					;
		}

		public void Hide()
		{
			fadingStatus = FadingStatus.goingOut;
			canvasGroup.DOKill();
			// Snaps to fully opaque before the two-second delay, so a partial fade-in jumps to
			// full.
			canvasGroup.alpha = 1;

			//Anim
			canvasGroup
					.DOFade(0, 0.5f)
					.SetSpeedBased()
					.SetDelay(2f)
					.OnComplete(() => {
                        // Met fin à l'état de déplacement
                        fadingStatus = FadingStatus.none;
						canvasGroup.gameObject.SetActive(false);
					})
			;
		}
    }
}
