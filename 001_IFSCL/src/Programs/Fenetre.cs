/*
 * Frames one program's content as an on-screen window, loading its content prefab through
 * Addressables and driving open, minimize, reduce, close and deletion with DOTween animations of
 * the frame rect, its shadow and two highlight overlays. Init must finish first, because it caches
 * rect, shadowRect and content and appends the window to the static lists. Opening runs OpenWin,
 * then the flicker coroutine EndSurbrillance, then Ouverturesuite, then the EndOpening coroutine,
 * which marks the program Open. Closing runs CloseWin, SuiteFermeture, Surbrillance_Fermeture, the
 * same EndSurbrillance coroutine and finally Suppression. The linked program's etat is the shared
 * state each stage reads to decide its next step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IFSCL.RealWorld;
using EvdevoTools;
using JetBrains.Annotations;
using DG.Tweening;
using UnityEngine.Serialization;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Threading.Tasks;

using UnityEngine;
using TMPro;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.Events;

namespace IFSCL.Programs
{
    public class Fenetre : MonoBehaviour
    {
        /// <summary>
        /// Runs once after assemblies load, before any scene object exists. It assigns static
        /// delegates on ProgramsBridge, and callers reach these window statics through them, so the
        /// delegates must only touch static state.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.fenetreClearAllLists = () => { liste.Clear(); listeF.Clear(); listeFminimized.Clear(); };
            ProgramsBridge.fenetreReTranslateAll = () => ReTranslateAll();
            ProgramsBridge.fenetreOnPauseEnabled = () => OnPauseEnabled();
            ProgramsBridge.fenetreOnPauseDisabled = () => OnPauseDisabled();
            ProgramsBridge.closeAllClosingWindows = () =>
            {
                // Loops over a copy of listeF, so a change to the list made while a window closes
                // cannot break the enumeration; only programs reporting IsClosing are
                // force-closed, with the direct flag set.
                foreach (Fenetre fenetre in new List<Fenetre>(listeF))
                    if (fenetre.programLink.IsClosing()) fenetre.programLink.CloseWin(true);
            };
            ProgramsBridge.fenetreUpdateAllSoundMuting = () => { foreach (Fenetre f in listeF) f.UpdateSoundMuting(); };
            ProgramsBridge.fenetreOnCameraTypeChange = () => OnCameraTypeChange();
        }
        /// <summary>
        /// Translated title string; it is set in Init and refreshed by ReTranslateAll, while the
        /// displayed title text comes from the program's GetDynamicTitleName.
        /// </summary>
        public string nf_Traduit = "";
        public ProgramConfigName nf;
        /// <summary>
        /// Set in Init to liste.Count just before the window is appended, so it is this window's
        /// index in liste at that moment; it stays -1 until Init succeeds.
        /// </summary>
        public int idFenetre = -1;
        /// <summary>
        /// barreb, cbd, cbg, ibd and ibg together make up the lower bar that DisplayLowBar hides
        /// while minimized; Reskin and the telephone branch of OpenWin swap their sprites and
        /// sizes.
        /// </summary>
        public GameObject barreb, barreh, barreg, barred;
        public GameObject ibg, ibd, ihg, ihd, chg, chd, cbg, cbd;
        public GameObject ihg_btn02;
        public TextMeshProUGUI windowTitleTXT;
        public Image bordure;
        /// <summary>
        /// Both are assigned only in Init, so every resize, minimize, open and close path needs
        /// Init to have completed, or these references are still unset.
        /// </summary>
        RectTransform rect, shadowRect;
        [FormerlySerializedAs("ombreB")] public GameObject shadow;
        public GameObject surbrillance;
        public GameObject surbrillanceInterne;
        public GameObject remoteIndicator;
        public TextMeshProUGUI remoteTypeTXT;
        public Image remoteBg;
        public Image remoteOutline;
        public OverCheck borderOvercheck;
        public Transform maskContent;
        public DragPanel dragP;
        public AudioSource audioSourceFenetre;
        public Animator focusLowCorner;
        /// <summary>
        /// Appended together with listeF in Init. RazALL clears liste and listeFminimized but
        /// leaves listeF, while the bridge callback clears all three lists.
        /// </summary>
        public static List<GameObject> liste = new List<GameObject>();   // liste des GameObjects de fenetres ouvertes
        [UsedImplicitly]
        public static List<Fenetre> listeFminimized = new List<Fenetre>(); // liste des GameObjects de fenetres minimisees au cours de la partie

        public static List<Fenetre> listeF = new List<Fenetre>(); // liste des Fenetre de fenetres ouvertes
        /// <summary>
        /// isResizingDown and isResizingUp are raised when a reduce or enlarge tween starts and
        /// lowered in its OnComplete; while either is set, minimizing, maximizing and RescaleSize's
        /// re-layout are refused or skipped.
        /// </summary>
        public bool isResizingDown;
        public bool isResizingUp;
        [SerializeField]
        bool minimized = false;
        /// <summary>
        /// True while the window is shown at reduced scale; toggled by the tween completion
        /// handlers and by LoadTailleReduite and RescaleSize.
        /// </summary>
        [SerializeField][FormerlySerializedAs("sizedDown")][FormerlySerializedAs("scaledDown")][FormerlySerializedAs("tailleReduite")] bool isSizedDown;
        /// <summary>
        /// Multiplier applied to every frame, shadow and content size: 1 at full size, 0.75 when
        /// reduced, or 0.55 for the virtual map (see SetScaleDownFactor).
        /// </summary>
        [SerializeField][FormerlySerializedAs("reductionFactor")][FormerlySerializedAs("facteurReduction")] float scaleDownFactor = 1;
        /// <summary>
        /// openLargeur and openHauteur hold the full-size content dimensions. They are read from
        /// the content rect in Init, replaced by RescaleSize, randomized in OpenWin for a few
        /// programs, and taken from the frame if still zero at open time.
        /// </summary>
        [SerializeField] float openLargeur;
        [SerializeField] float openHauteur;
        public OSTarget osParent;
        /// <summary>
        /// When set, TryEnableDrag never re-enables dragging; Init sets it for scan-transition
        /// cards and the firewall window.
        /// </summary>
        public bool keepDisabled = false;
        public bool needConnexionLyoko;
        public FContentPrefab content;
        public Tween myTween;
        /// <summary>
        /// True only when the program is a PrgScanCard whose carteType is ScanTransition; most
        /// positioning code branches on it through FixCS_Scaledown.
        /// </summary>
        private bool isCST;
        /// <summary>
        /// Handles of the running flicker and end-of-opening coroutines, kept so RazALL and
        /// CloseWin can stop them before they change the program state.
        /// </summary>
        private Coroutine EndSurbrillanceCC;
        private Coroutine EndOpeningCC;
        public ProgramsF programLink;
        public Type actionType;

        /// <summary>
        /// Addressables handle for the content prefab; Init releases any previous valid handle
        /// before loading again, so at most one load is held per window.
        /// </summary>
        private AsyncOperationHandle<GameObject> handle;

        /// <summary>
        /// Shadow sizing: the shadow is openLargeur + 10 wide and openHauteur + facteurOmbreY tall,
        /// both scaled. For a 400 x 300 window reduced to 0.75 with facteurOmbreY 40, that gives
        /// 307.5 x 255.
        /// </summary>
        private readonly int facteurOmbreX = 10;
        /// <summary>
        /// Horizontal shadow offset; Init changes it to -8 for rotated windows, and the vertical
        /// offset is -11, or -11 + 12 = 1 while minimized.
        /// </summary>
        private int facteurPosOmbreX = 7;
        private readonly int facteurPosOmbreY = -11;
        public int facteurOmbreY = 40;
        public int diff2 = 51;
        /// <summary>
        /// Duration in seconds of the frame and content growth tweens in Ouverturesuite.
        /// </summary>
        private static readonly float openDuration = 0.4f;
        public static bool rangementActif = true;
        /// <summary>
        /// Shared by every window: previousSecond holds the last TimeManager time seen, and
        /// soundsOfCurrentSecond holds the clips already played at that time, so each clip plays at
        /// most once per time value across all windows.
        /// </summary>
        private static float previousSecond;
        private static readonly List<AudioClip> soundsOfCurrentSecond = new List<AudioClip>();
        /// <summary>
        /// The single window whose border HighlightBorder last lit; OnCameraTypeChange turns that
        /// one off.
        /// </summary>
        private static Fenetre latestHighlightedWindow;
        /// <summary>
        /// True during the DoHighlightBorder flash; HighlightBorder then updates
        /// latestHighlightedWindow but leaves the border color to the running tween.
        /// </summary>
        private bool isHighlightingAnim;

        #region CST_Transition_AnimationRotation
        // cette animation est déclenchée dans le code de l'animator fenetre
        // la valeur de openingSuiteYoyoQuantity est écrasée par le NEXT de l'animation apres la première fermeture

        public const int openingEndYoyoQuantity = 1;
        public const float openingEndYoyoAlphaDuration = 0.02f;
        public const float openingEndAlphaStart = 0.2f;
        public const float openingEndAlphaYoyo = 0.1f;

        /// <summary>
        /// Used by Ouverturesuite's flicker of the inner highlight: with these defaults, 30 yoyo
        /// loops of 0.05 s last about 1.5 s, fading between 0.3 and 0.1 alpha.
        /// </summary>
        public static int openingSuiteYoyoQuantity = 30;
        public static float openingSuiteYoyoAlphaDuration = 0.05f;
        public static float openingSuiteAlphaStart = 0.3f;
        public static float openingSuiteAlphaMax = 0.1f;
        #endregion

        public bool IsMinimized()
        {
            return minimized;
        }

        public bool IsTailleReduite()
        {
            return isSizedDown;
        }
        /// <summary>
        /// Restores the reduced state without animation: it raises the flag, picks the factor for
        /// this program type and sets the frame size straight from the stored dimensions with zero
        /// height.
        /// </summary>
        public void LoadTailleReduite()
        {
            isSizedDown = true;
            SetScaleDownFactor();
            rect.sizeDelta = new Vector3(openHauteur * scaleDownFactor, 0, 1);
        }

        /// <summary>
        /// Picks the extra shadow height: 4 when the console of this OS asks for a small shadow
        /// (except for SuperScan), otherwise 40. It must run before any shadow size is computed,
        /// which is why Init calls it first.
        /// </summary>
        public void UpdateShadowFactor(OSTarget _os)
        {
            if (nf != ProgramConfigName.SuperScan && RealWorld.Pupitre.GetByOS(_os).infos.smallShadowFactor)
                facteurOmbreY = 4;
            else
                facteurOmbreY = 40;
        }
        /// <summary>
        /// Builds the prefab address from the program's type name by stripping namespace prefixes;
        /// PrgTelephone becomes "Telephone" and then "FTelephonePrefab". A PrgVirtualCom on the
        /// Terminal gets "FVirtualCom_LargePrefab", and a console asking for a variant gets the
        /// "_PcVariantPrefab" suffix when the program config has one.
        /// </summary>
        public async Task Init(ProgramsF actionF_link, float crdX = 0, float crdY = 0, ProgramConfigName _nomFenetre = ProgramConfigName.AnomalyIdentified, bool LYOKOCONNECTneed = false, KFocusType _keyboardFocusType = KFocusType.none, UnityAction onComplete = null)
        {
            // VERSION ADRESSABLES
            string REFfcp = actionF_link.GetType().ToString().Replace("IFSCL.Programs.Actions", "").Replace("IFSCL.Programs.Prg", "");

            if (actionF_link is PrgVirtualCom && actionF_link.osTarget == OSTarget.Terminal) REFfcp = "F" + REFfcp + "_LargePrefab";
            else if (ProgramConfigREF.GetByEnum(_nomFenetre).hasPcVariant && RealWorld.Pupitre.GetByOS(actionF_link.osTarget).infos.variantPrefabName) REFfcp = "F" + REFfcp + "_PcVariantPrefab";
            else REFfcp = "F" + REFfcp + "Prefab";

            osParent = actionF_link.osTarget;
            UpdateShadowFactor(osParent);
            // Releases the handle from an earlier Init on this same window before overwriting it.
            if (handle.IsValid())
            {
                // cf ressources.cs droidsounds fix
                Addressables.Release(handle);
            }
            handle = Addressables.LoadAssetAsync<GameObject>($"Assets/AddressableAssets/FContentPrefab/{REFfcp}.prefab");
            // Polls the load with a one-millisecond delay between checks, so the rest of Init only
            // runs after the asset has finished loading or has failed.
            while (!handle.IsDone)
            {
                await Task.Delay(1);
            }
            // On failure a critical message is shown and Init returns early: content, programLink,
            // rect and shadowRect stay unassigned, the window is not added to the lists, and
            // onComplete is not invoked.
            if (handle.Status != AsyncOperationStatus.Succeeded)
            {
                MSG.AffCriticalInfo($"Asset for {REFfcp}  failed to load.", null, true);
                return;
            }

            GameObject fcp = Instantiate(handle.Result);

            content = fcp.GetComponent<FContentPrefab>();

            transform.DOScaleZ(1, 0.1f);


            // actionType caches the concrete program type; RescaleSize, OpenWin and
            // SuiteMinimisation compare against it.
            programLink = actionF_link;
            actionType = programLink.GetType();

            if (programLink is PrgXanaEarthLink)
                content.transform.rotation = Quaternion.identity;


            gameObject.name = "Fenetre_" + _nomFenetre;
            nf = _nomFenetre;
            nf_Traduit = MSG.GetWindowTitleName(_nomFenetre.ToString());

            if ((ihg_btn02 != null) && (programLink is PrgVirtualShell)) ihg_btn02.gameObject.SetActive(false);

            // The window is parented under the window container of the console matching the
            // program's OS, and DragPanel later receives that container as its bounds.
            transform.SetParent(RealWorld.Pupitre.GetByOS(actionF_link.osTarget).windowContainer.transform);

            // lie le content de la bonne image, initialise ses parametres (audio sources..) appell Reload data de Prg***
            content.Initialiser(maskContent);
            // The order matters: the content binds to the mask first, then the program is handed
            // the content, and PostInit runs last with the program link.
            programLink.OnFContentCreated(content);

            content.PostInit(programLink);



            dragP.Init(transform.parent as RectTransform);

            // The full-size dimensions are read from the prefab's content rect before any scaling
            // is applied.
            openHauteur = content.GetComponent<RectTransform>().rect.height;
            openLargeur = content.GetComponent<RectTransform>().rect.width;

            // Terminal windows pivot on their centre. Other OSes pivot on the top edge, and crdY
            // is raised by half the height first, so a 300-high window asked for at y 0 gets its
            // top edge at 150 and stays centred on the requested point.
            if (actionF_link.osTarget == OSTarget.Terminal)
            {
                content.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0.5f);
                content.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 0.5f);
                content.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 0.5f);
                gameObject.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 0.5f);
            }
            else
            {
                // crée la fenetre en HAUT dans les navigateurs
                crdY += openHauteur / 2;
                content.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 1);
                content.GetComponent<RectTransform>().anchorMin = new Vector2(0.5f, 1);
                content.GetComponent<RectTransform>().anchorMax = new Vector2(0.5f, 1);
                gameObject.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 1);
            }


            shadowRect = shadow.transform.GetComponent<RectTransform>();
            rect = GetComponent<RectTransform>();

            rect.transform.localScale = new Vector3(1, 1, 1);
            // The frame starts with zero height, collapsed, and OpenWin and Ouverturesuite grow it
            // to openHauteur × scaleDownFactor.
            rect.sizeDelta = new Vector3(openHauteur * scaleDownFactor, 0, 1);

            // Scan cards, XanaEarthLink and individual scanner windows are rotated; DragPanel gets
            // the content rect so its clamping can handle the rotation.
            if (IsRotatedWindowB()) dragP.InitForRotate(content.GetComponent<RectTransform>());



            transform.localPosition = new Vector3(crdX, crdY, 0);

            // REMOTE
            remoteIndicator.gameObject.SetActive(false);


            // liste and listeF grow together, so for a window added here its index is the same in
            // both lists.
            idFenetre = liste.Count;
            liste.Add(gameObject);
            listeF.Add(this);

            //Désormais cache le titre pour les scancard (avant c'était le cas pour tout les programmes)
            switch(programLink)
            {
                // These six program types get UpdateName(false), which deactivates the title
                // object; every other program keeps a visible title.
                case PrgScanCard _:
                case PrgXanaEarthLink _:
                case PrgScannerIndiv _:
                case PrgTelephone _:
                case PrgEnergyStat _:
                case PrgFirewall _:
                    UpdateName(false);
                    break;
                default:
                    UpdateName(true);
                    break;
            }

            // Rotated windows shift the shadow the other way on X, so it still appears on the
            // correct side after the 90° turn.
            if (IsRotatedWindowB()) facteurPosOmbreX = -8;

            minimized = false;
            needConnexionLyoko = LYOKOCONNECTneed;


            // Only the virtual map and GMap windows turn on border hover detection and the
            // EventTrigger; other windows keep the prefab's settings.
            if (programLink is PrgVirtualMap)
            {
                borderOvercheck.enabled = true;
                gameObject.GetComponent<EventTrigger>().enabled = true;
            }
            else if(programLink is PrgGMap)
            {
                borderOvercheck.enabled = true;
                gameObject.GetComponent<EventTrigger>().enabled = true;
            }

            // isCST is recomputed on every Init, because the same Fenetre can be initialized
            // again.
            isCST = false;
            if (programLink is PrgScanCard card && card.carteType == CarteScannType.ScanTransition)
                isCST = true;
            // Scan-transition cards are pinned: drag is disabled and keepDisabled prevents pause
            // or firewall changes from turning it back on.
            if (isCST)
            {
                keepDisabled = true;
                TryDisableDrag();
            }

            // The firewall window is pinned the same way and loses its right-hand top icon.
            if (programLink is PrgFirewall)
            {
                keepDisabled = true;
                ihd.SetActive(false);
                TryDisableDrag();
            }

            // Null entries are purged before the window's own AudioSource is appended, so
            // UpdateSoundMuting and Suppression cover every sound the window can make.
            audioSourceFenetre = GetComponent<AudioSource>();
            content.audioSources.RemoveAll(item => item == null);

            content.audioSources.Add(audioSourceFenetre);

            // The border image is moved into the content and placed last so it draws above
            // everything the content contains.
            bordure.transform.SetParent(content.transform);
            bordure.transform.SetAsLastSibling();

            // For communication cards, the annex object of the card's graph is moved after the
            // border so it stays on top.
            if (programLink is PrgComCard programLinkComCard) programLinkComCard.graph.annexe.transform.SetAsLastSibling();

            // Every source starts muted; SetOpenCloseStatus later calls UpdateSoundMuting, which
            // unmutes them when the window is shown on the nearest console.
            foreach (var v in content.audioSources)
                v.mute = true;

            // Passing false only clears the focus animator's flag; there is no flash and no
            // reordering.
            SetKeyboardFocus(false, false);

            // Reached only on the success path, after the window is registered and configured.
            onComplete?.Invoke();
            await Task.Yield();
        }
        /// <summary>
        /// Refreshes only the stored translated title of each listed window; the visible title text
        /// is updated separately through UpdateName.
        /// </summary>
        public static void ReTranslateAll()
        {
            foreach (var v in listeF)
            {
                v.nf_Traduit = MSG.GetWindowTitleName(v.nf.ToString());
            }
        }

        /// <summary>
        /// The focus animator is touched only when it is active. With both flags true, the inner
        /// highlight fades to 0.2 over 0.3 s, then back to 0 over 0.2 s (the duration reuses
        /// openingEndAlphaStart) and is then deactivated, and the window is brought to the front.
        /// </summary>
        public void SetKeyboardFocus(bool onOff, bool withHighlight)
        {
            if (focusLowCorner.isActiveAndEnabled)
                focusLowCorner.SetBool("hasFocus", onOff);
            if (!onOff || !withHighlight) return;
            surbrillanceInterne.SetActive(true);
            surbrillanceInterne.GetComponent<Image>().DOFade(openingEndAlphaStart, 0.3f).OnComplete(() => surbrillanceInterne.GetComponent<Image>().DOFade(0, openingEndAlphaStart).OnComplete(() => surbrillanceInterne.SetActive(false)));
            PushFront();
        }
        public void ASF_PlayOneShot(AudioClip aclip, float volumeScale = 1)
        {
            // Plays through the window's own AudioSource, so the clip follows this window's mute
            // state.
            if (!ASF_CanPlay(aclip)) return;
            audioSourceFenetre.PlayOneShot(aclip, volumeScale);
        }
        /// <summary>
        /// Returns false when the program is not open. Calling it counts as a play: a clip
        /// returning true is recorded, so a second window asking for the same clip before
        /// TimeManager's time changes is refused and logged.
        /// </summary>
        public bool ASF_CanPlay(AudioClip aclip)
        {
            if (!programLink.IsOpen(false)) return false;
            
            // A new time value starts a new window for throttling, so the shared list is emptied.
            if (previousSecond != TimeManager.GetCurrentTime())
            {
                previousSecond = TimeManager.GetCurrentTime();
                soundsOfCurrentSecond.Clear();
            }
            if (soundsOfCurrentSecond.Contains(aclip))
            {
                DebugLogList.LogAudio($"not playing {aclip.name} it has been already playing during this second");
                return false;
            }
            else soundsOfCurrentSecond.Add(aclip);

            return true;
        }

        /// <summary>
        /// Stops every running tween on the content and on the frame, then sets the content to 350
        /// x 200 through RescaleSize with a direct change.
        /// </summary>
        public void KillWindowTweenVirtualShell()
        {
            DebugLogList.LogWindows("KillWindowTweenVirtualShell");
            content.gameObject.transform.GetComponent<RectTransform>().DOKill();
            content.gameObject.transform.GetComponent<RectTransform>().transform.DOKill();
            GetComponent<RectTransform>().DOKill();
            content.gameObject.transform.GetComponent<RectTransform>().sizeDelta.Set(350, 200);
            RescaleSize(350, 200);
            GetComponent<RectTransform>().sizeDelta.Set(350, 0);
        }

        #region wings
        // #WINGS

        public void Bhg_btn01() //minim1
        {
            // The firewall ignores this button; otherwise the button alternates between Maximiser
            // and Minimiser based on the minimized flag.
            if (programLink is PrgFirewall) return;
            if (minimized)
                Maximiser();
            else
                Minimiser();
        }
        public void Bhg_btn02() // minim2, titre si réduite
        {
            // The firewall ignores this button too; otherwise it alternates between enlarging and
            // reducing based on isSizedDown, with the manual guards applied.
            if (programLink is PrgFirewall) return;
            if (isSizedDown)
                ScaleUpSize();
            else
                ScaleDownSize();
        }
        #endregion

        #region ENF abstract
        /// <summary>
        /// Stops the flicker and end-of-opening coroutines on every window in listeF, so none can
        /// change program state after a reset, then empties liste and listeFminimized.
        /// </summary>
        public static void RazALL()
        {
            foreach (Fenetre fenetre in listeF)
            {
                if (fenetre.EndSurbrillanceCC != null) fenetre.StopCoroutine(fenetre.EndSurbrillanceCC);
                if (fenetre.EndOpeningCC != null) fenetre.StopCoroutine(fenetre.EndOpeningCC);
            }
            liste.Clear();
            listeFminimized.Clear();
        }
        /// <summary>
        /// With NoRaz false the title object is hidden; either way the text is reassigned from the
        /// program's dynamic title, so the blanking only matters until that assignment.
        /// </summary>
        public void UpdateName(bool NoRaz = true)
        {
            if (!NoRaz)
                windowTitleTXT.text = "";
            windowTitleTXT.gameObject.SetActive(NoRaz);
            windowTitleTXT.text = programLink.GetDynamicTitleName();
        }

        /// <summary>
        /// The factor depends only on the program type, so the virtual map shrinks to 55% and every
        /// other window to 75%.
        /// </summary>
        private void SetScaleDownFactor()
        {
            scaleDownFactor = (programLink is PrgVirtualMap) ? 0.55f : 0.75f;
        }

        // appelée par la localScale des boutons 1 et 2 #minimiser #reduire
        public void ScaleDownSize(bool manual = true, bool direct = false, bool asResizableDesign = false)
        {
            #region inners
            // Runs when the frame size tween ends; only then is the window flagged as reduced and
            // the resize lock released, and the title is refreshed.
            void OnReduceComplete()
            {
                isResizingDown = false;
                isSizedDown = true;
                UpdateName();
            }
            #endregion

            // Manual calls are refused while minimized, already reduced or not open. Non-manual
            // calls skip these checks, and RescaleSize and the scan-card follow-up rely on that.
            if ((minimized || isSizedDown || !programLink.IsOpen(true)) && manual)
            {
                DebugLogList.LogWindows("indispoRedim");
                programLink.PrintWord("redimensionneIndispo", MSGcolor.rouge);
                return;
            }
            if ((programLink is PrgScanCard && isCST) && manual)
            {
                programLink.PrintWord("redimensionneIndispo", MSGcolor.rouge);
                return;
            }
            // The virtual shell and the cryptosmasher refuse to shrink even for non-manual calls.
            if (programLink is PrgVirtualShell)
            {
                programLink.PrintWord("redimensionneIndispo", MSGcolor.rouge);
                return;
            }
            if (programLink is PrgCryptosmasher)
            {
                programLink.PrintWord("redimensionneIndispo", MSGcolor.rouge);
                return;
            }
            DebugLogList.LogWindows("ScaleDown Size " + nf + " asResizableDesign = " + asResizableDesign);

            ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.window_scaleDown);

            // The factor must be set before the tweens below, because every target size is
            // multiplied by it.
            SetScaleDownFactor();

            // The content is scaled while the frame and shadow have their sizeDelta tweened to
            // match. A 400 x 300 window at 0.75 ends at a 300 x 225 frame and a 307.5 x 255
            // shadow.
            content.gameObject.transform.GetComponent<RectTransform>().transform.DOScale(scaleDownFactor, 0.5f).SetEase(Ease.OutExpo);

            // In the resizable design the content's own size is also tweened to the stored
            // dimensions, which RescaleSize may just have changed.
            if (asResizableDesign)
                content.gameObject.transform.GetComponent<RectTransform>().DOSizeDelta(new Vector2(openLargeur, openHauteur), 0.5f).SetEase(Ease.OutExpo);

            // Pending frame and shadow tweens are killed first, so an earlier resize cannot finish
            // later and overwrite these targets.
            shadowRect.DOKill();
            rect.DOKill();
            // Direct mode uses a zero-length tween, so the size jumps in place but
            // OnReduceComplete still runs through the tween.
            float dur = 0.5f;
            if (direct) dur = 0;

            isResizingDown = true;
            // A minimized window keeps zero frame height and only changes width, so reducing while
            // minimized does not reopen it.
            if (!minimized)
            {
                shadowRect.DOSizeDelta(new Vector2((openLargeur + facteurOmbreX) * scaleDownFactor, (openHauteur + facteurOmbreY) * scaleDownFactor), dur).SetEase(Ease.OutExpo);
                rect.DOSizeDelta(new Vector2(openLargeur * scaleDownFactor, openHauteur * scaleDownFactor), dur).SetEase(Ease.OutExpo).OnComplete(OnReduceComplete);
            }
            else
            {
                shadowRect.DOSizeDelta(new Vector2((openLargeur + facteurOmbreX) * scaleDownFactor, 0), dur).SetEase(Ease.OutExpo);
                rect.DOSizeDelta(new Vector2(openLargeur * scaleDownFactor, 0), dur).SetEase(Ease.OutExpo).OnComplete(OnReduceComplete);
            }
            // Rotated windows ask DragPanel to re-clamp for the smaller footprint, and any
            // scan-transition card is repositioned.
            if (IsRotatedWindowB()) dragP.ReductionClampFix();
            FixCS_Scaledown();
            // A transition window carries the scan card along, calling it non-manually so the
            // manual guards do not block it.
            if (programLink is PrgTransition)
                PrgScanCard.GetSpecific().ScaleDownSize(false);
        }
        /// <summary>
        /// Stores the new dimensions first. directChange only resizes the content. beforeOpening
        /// stops after storing, so the next open uses them. The virtual shell is forced to full
        /// size. Otherwise, when no resize is running, the window re-applies its current state at
        /// the new size.
        /// </summary>
        public void RescaleSize(float _width, float _height, bool directChange = true, bool beforeOpening = false)
        {
            openLargeur = _width;
            openHauteur = _height;
            DebugLogList.LogWindows("Rescale size " + nf + "to " + openLargeur + "/" + openHauteur + " | directChange: " + directChange + " | openCloseStatus=" + programLink?.etat);

            // The direct change sizes the content only; the frame and shadow keep their old sizes
            // until the next resize or open.
            if (directChange)
            {
                content.gameObject.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(openLargeur, openHauteur);
            }
            else if(beforeOpening)
            {
                return;
            }
            else if (actionType == typeof(PrgVirtualShell))
            {
                // The flag is set to reduced first, so the enlarge path animates back to full size
                // at the new dimensions; ScaleUpSizeSuite is private and skips the virtual-shell
                // guard in ScaleUpSize.
                DebugLogList.LogWindows("as virtualShell");
                isSizedDown = true;
                ScaleUpSizeSuite(true, true);
                UpdateName();
            }
            else if (!isResizingDown && !isResizingUp)
            {
                // The flag is inverted before the non-manual call, so the method matching the
                // current state re-runs with the new dimensions; a reduced window goes through
                // ScaleDownSize, and its completion handler sets the flag back.
                if (isSizedDown)
                {
                    isSizedDown = false;
                    ScaleDownSize(false, false, true);
                }
                else
                {
                    isSizedDown = true;
                    ScaleUpSize(false, false, true);
                }
            }
        }
        // appelée par la localScale des boutons 1 et 2 #agrandir #restaurer
        public void ScaleUpSize(bool manual = true, bool direct = false, bool asResizableDesign = false)
        {
            // Manual enlarging is refused while minimized, when not reduced, or when the program
            // is not open; non-manual calls go straight to the size checks below.
            if ((minimized || !isSizedDown || !programLink.IsOpen(true)) && manual)
            {
                programLink.PrintWord("redimensionneIndispo", MSGcolor.rouge);
                return;
            }
            if ((programLink is PrgScanCard && isCST) && manual)
            {
                programLink.PrintWord("redimensionneIndispo", MSGcolor.rouge);
                return;
            }
            // The virtual shell refuses only while its graph is animating sizes, and for manual
            // and non-manual calls alike; the cryptosmasher refuses manual calls only.
            if (programLink is PrgVirtualShell virtualShell)
            {
                if (virtualShell.graph.isAnimatingSizes)
                {
                    programLink.PrintWord("redimensionneIndispo", MSGcolor.rouge);
                    return;
                }
            }
            else if (programLink is PrgCryptosmasher && manual)
            {
                programLink.PrintWord("redimensionneIndispo", MSGcolor.rouge);
                return;
            }
            ScaleUpSizeSuite(direct, asResizableDesign);
        }

        private void ScaleUpSizeSuite(bool direct, bool asResizableDesign = false)
        {
            #region inners
            // Clears the reduced flag and the resize lock only when the frame tween completes,
            // then refreshes the title.
            void OnAgrandirComplete()
            {
                isSizedDown = false;
                isResizingUp = false;
                UpdateName();
            }
            #endregion

            DebugLogList.LogWindows("ScaleUp Size " + nf + " asWebWindow = " + asResizableDesign);
       
            // The factor is reset to 1 before computing targets, so the frame and shadow grow to
            // the full stored dimensions, for example 400 x 300 and 410 x 340 with facteurOmbreY
            // 40.
            scaleDownFactor = 1;
            // The sound is skipped for an inactive window, for example when RescaleSize runs on a
            // hidden one.
            if (gameObject.activeSelf)
            {
                ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.window_scaleUp);
            }

            content.gameObject.transform.GetComponent<RectTransform>().transform.DOScale(1, 0.5f).SetEase(Ease.OutExpo);

            if (asResizableDesign)
                content.gameObject.transform.GetComponent<RectTransform>().DOSizeDelta(new Vector2(openLargeur, openHauteur), 0.5f).SetEase(Ease.OutExpo);

            // The up-resize lock is raised before the tweens start and lowered only in
            // OnAgrandirComplete.
            isResizingUp = true;
            if (!minimized)
            {
                shadowRect.DOSizeDelta(new Vector2((openLargeur + facteurOmbreX) * scaleDownFactor, (openHauteur + facteurOmbreY) * scaleDownFactor), 0.5f).SetEase(Ease.OutExpo);

                rect.DOSizeDelta(new Vector2(openLargeur * scaleDownFactor, openHauteur * scaleDownFactor), 0.5f).SetEase(Ease.OutExpo).OnComplete(OnAgrandirComplete);
            }
            else
            {
                shadowRect.DOSizeDelta(new Vector2((openLargeur + facteurOmbreX) * scaleDownFactor, 0), 0.5f).SetEase(Ease.OutExpo);
                rect.DOSizeDelta(new Vector2(openLargeur * scaleDownFactor, 0), 0.5f).SetEase(Ease.OutExpo).OnComplete(OnAgrandirComplete);
            }

            if (IsRotatedWindowB()) dragP.AgrandissementClampFix();
            FixCS_Scaledown(direct);
            if (programLink is PrgTransition)
                PrgScanCard.GetSpecific().ScaleUpSize(false);
        }

        // utile à la fois au reduire, au minimiser et au agrandir
        public void FixCS_Scaledown(bool direct = false)
        {
            // Acts only for scan-transition cards: the card is moved to (412, -124) when the
            // transition graph wants it reduced, otherwise to (500, -124), both times the factor,
            // so at 0.75 it goes to (309, -93) or (375, -93).
            float dur = 0.5f;
            if (direct) dur = 0;
            if (isCST && ProgramsF.GetA_SC<PrgTransition>().graph.ShouldCardBeReduced())
            {
                PrgScanCard.GetSpecific().fGameObject.transform.DOLocalMove(new Vector3(412 * scaleDownFactor, -124 * scaleDownFactor, 0), dur).SetEase(Ease.OutExpo);
            }
            else if (isCST)
            {
                PrgScanCard.GetSpecific().fGameObject.transform.DOLocalMove(new Vector3(500 * scaleDownFactor, -124 * scaleDownFactor, 0), dur).SetEase(Ease.OutExpo);
            }
        }

        #endregion

        /// <summary>
        /// A window is muted unless its console is the one Pupitre reports as closest and the
        /// window is neither minimized nor deleted; null sources are logged instead of failing.
        /// </summary>
        public void UpdateSoundMuting()
        {
            bool isMutedNow;
            if (osParent == Pupitre.GetClosestOs())
                isMutedNow = (minimized || programLink.etat == OpenCloseStatus.Supprimée);
            else
                isMutedNow = true;

            foreach (AudioSource asource in content.audioSources)
            {
                var item = asource;
                if (item != null)
                    item.mute = isMutedNow;
                else
                    Debug.LogWarning("asource is null in " + nf_Traduit + " is it due to restart ?");
            }
            programLink.OnUpdateSoundMuting();
        }

        #region FENETRE MINIMISATION
        /// <summary>
        /// Returns when the program is not open. Scan cards on manual calls, locked communication
        /// cards, corrupted or emergent code and the firewall only print a refusal, and the virtual
        /// shell refuses and returns.
        /// </summary>
        public void Minimiser(bool manual = true)
        {
            DebugLogList.LogWindows("tentative de minimisation de la fenetre" + nf_Traduit);
            if (!programLink.IsOpen(false))
                return;
            if ((programLink is PrgScanCard && manual) || (programLink is PrgComCard && PrgComCard.lockGlobal) || programLink is PrgCorruptedCode || programLink is PrgEmergentCode || programLink is PrgFirewall)
            {
                programLink.PrintWord("reducImpo", MSGcolor.rouge);
            }
            else if (programLink is PrgVirtualShell)
            {
                programLink.PrintWord("redimensionneIndispo", MSGcolor.rouge);
                return;
            }
            else
                SuiteMinimisation();
            // Reached after a refusal or after minimizing (but not for the virtual shell), so an
            // overvehicle program runs its own minimize step in both cases.
            if (programLink is PrgOvervehicule overvehi) overvehi.MinimizeFentifice();
        }
        /// <summary>
        /// Requires an open window that is not yet minimized, and refuses while a resize tween is
        /// running, because that tween's completion would later resize the collapsed frame.
        /// </summary>
        private void SuiteMinimisation()
        {
            if (!programLink.IsOpen(true)) return;
            if (minimized) return;

            if (isResizingUp || isResizingDown)
            {
                programLink.PrintWord("reducImpo", MSGcolor.rouge);
                return;
            }

            // The minimize sound plays for every program except a scan-transition card.
            if (programLink is PrgScanCard scc && scc.carteType != CarteScannType.ScanTransition)
                BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.window_minimize, osParent);
            else if (!(programLink is PrgScanCard))
                BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.window_minimize, osParent);

            // The flag is set before muting, so UpdateSoundMuting sees the minimized state.
            minimized = true;
            UpdateSoundMuting();

            if (!isCST)
                DisplayLowBar(false);

            if (IsRotatedWindowB()) dragP.MinimizeRotateClampFix();

            // Minimizing is instant: the frame keeps its width and drops to zero height with no
            // tween.
            rect.transform.localScale = new Vector3(1, 1, 1);
            rect.sizeDelta = new Vector3(openLargeur * scaleDownFactor, 0, 1);

            if (isCST)
                FixCS_Scaledown(true);
            else
            {
                // XanaEarthLink shifts left instead of up. At width 400 and factor 1 with diff2 51
                // the move is 200 - 51 = 149, and Maximiser adds the same amount back.
                if (programLink is PrgXanaEarthLink)//Pour la cst il faut un décalage différent
                    rect.localPosition = new Vector3(rect.localPosition.x - openLargeur * scaleDownFactor / 2 + diff2 * scaleDownFactor, rect.localPosition.y, 1);
                else
                {
                    DebugLogList.LogWindows("rect.localPositionBefore " + rect.localPosition);
                    // Other windows move up by half the scaled height, for example 112.5 for a
                    // 300-high window at 0.75; Maximiser and Suppression subtract the same amount.
                    rect.localPosition = new Vector3(rect.localPosition.x, rect.localPosition.y + openHauteur * scaleDownFactor / 2, 1);
                    DebugLogList.LogWindows("rect.localPositionAfter " + rect.localPosition);
                }
            }

            shadowRect.transform.localScale = new Vector3(1, 1, 1);
            // While minimized the shadow becomes a thin strip half as tall as its extra height, 40
            // × 1 / 2 = 20 at full scale.
            shadowRect.sizeDelta = new Vector3((openLargeur + facteurOmbreX) * scaleDownFactor, facteurOmbreY * scaleDownFactor / 2, 1);

            shadowRect.localPosition = new Vector3(facteurPosOmbreX, facteurPosOmbreY + 12, 1);

            DebugLogList.LogWindows("suite minimisation de la fenetre" + nf_Traduit);

            if (!isCST)
                FixCS_Scaledown(true);
            
            
            // The content is hidden only after the frame is collapsed, and the program is told
            // that minimizing is complete.
            content.Hide();
            programLink.OnMinimizedComplete();

            if (rangementActif && actionType != PrgScanCard.GetSpecific().GetType() && actionType != ProgramsF.GetAByOS<PrgXanaEarthLink>(OSTarget.Terminal).GetType() && programLink is PrgComCard && PrgComCard.lockGlobal)
            {
                programLink.PrintWord("agrandImpo", MSGcolor.rouge);
            }
        }

        /// <summary>
        /// Works only on an open, minimized window. It is refused while a resize runs and for
        /// manual calls on a scan card, then restores the frame and shadow instantly from the
        /// stored size and factor.
        /// </summary>
        public void Maximiser(bool manual = true)
        {
            DebugLogList.LogWindows("tentative d'agrandissement de la fenetre" + nf_Traduit);
            if (!(programLink.IsOpen(true) && minimized)) return;

            if (isResizingUp || isResizingDown)
            {
                programLink.PrintWord("agrandImpo", MSGcolor.rouge);
                return;
            }

            if (programLink is PrgScanCard && manual)
            {
                programLink.PrintWord("agrandImpo", MSGcolor.rouge);
                return;
            }

            // Unminimizing comes before the mute update so the sounds come back.
            minimized = false;
            UpdateSoundMuting();

            if (programLink is PrgScanCard scc && scc.carteType != CarteScannType.ScanTransition)
                ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.window_maximize);
            else if (!(programLink is PrgScanCard))
                ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.window_maximize);

            if (!isCST)
                DisplayLowBar(true);

            if (IsRotatedWindowB()) dragP.MaximizeRotateClampFix(isSizedDown);

            Debug.Log("openHauteur " + openHauteur + " | facteurOmbreY " + facteurOmbreY + " | facteurReduction " + scaleDownFactor);
            // Kills any frame tween so a pending size tween cannot collapse the restored frame
            // again.
            rect.DOKill();
            rect.transform.localScale = new Vector3(1, 1, 1);
            rect.sizeDelta = new Vector3(openLargeur * scaleDownFactor, openHauteur * scaleDownFactor, 1);
            if (programLink is PrgXanaEarthLink)//Pour la cst il faut un décalage différent
                rect.localPosition = new Vector3(rect.localPosition.x + openLargeur * scaleDownFactor / 2 - diff2 * scaleDownFactor, rect.localPosition.y, 1);
            else
            {
                DebugLogList.LogWindows("rect.localPositionBefore " + rect.localPosition);
                // Undoes the upward move made by SuiteMinimisation with the same half-height
                // amount; changing one formula without the other makes the window drift.
                rect.localPosition = new Vector3(rect.localPosition.x, rect.localPosition.y - openHauteur * scaleDownFactor / 2, 1);
                DebugLogList.LogWindows("rect.localPositionAfter " + rect.localPosition);
            }

            shadowRect.transform.localScale = new Vector3(1, 1, 1);
            shadowRect.sizeDelta = new Vector3((openLargeur + facteurOmbreX) * scaleDownFactor, (openHauteur + facteurOmbreY) * scaleDownFactor, 1);
            shadowRect.localPosition = new Vector3(facteurPosOmbreX, facteurPosOmbreY, 1);
            FixCS_Scaledown(true);


            if (rangementActif && actionType != PrgScanCard.GetSpecific().GetType() || actionType != typeof(PrgFirewall) || actionType != ProgramsF.GetAByOS<PrgXanaEarthLink>(OSTarget.Terminal).GetType())
                if (programLink is PrgComCard && PrgComCard.lockGlobal)
                    PrgComCard.OrganiserFenetres(PrgComCard.mainFenetre, false);
                else
                    Deranger();

            SuiteMaximisation();
        }
        /// <summary>
        /// Shows the content, clamps the window back inside its container in case it now overflows,
        /// and notifies the program.
        /// </summary>
        private void SuiteMaximisation()
        {
            content.Show();

            dragP.ClampToWindowContainer();
            programLink.OnMaximizedComplete();
        }

        /// <summary>
        /// Hides or shows the lower bar pieces together; scan-transition cards never call it.
        /// </summary>
        private void DisplayLowBar(bool onOff)
        {
            cbd.SetActive(onOff);
            cbg.SetActive(onOff);
            barreb.SetActive(onOff);
            ibd.SetActive(onOff);
            ibg.SetActive(onOff);
        }

        #endregion

        #region FENETRE RANGEMENT MINIM
        //#rangementFenetres
        // PrgLyokosgate PrgTelephone PrgCdPlayer PrgFdPlayer PrgMessager PrgMeteorite PrgSuperscan PrgUltrascan PrgCoordPrimaires PrgCoordSecondaires PrgScanTerritoire PrgScanDevastation PrgScanData PrgVirusRecognition PrgSkidTrans ScanGate PrgMegascan PrgHyperscan PrgScanCard PrgTransition PrgCarteSysData PrgEncad2 PrgRecognizer PrgUpload PrgAnomaly PrgTower PrgLocator/PrgPings PrgScanScreen PrgActGarage PrgActShop PrgQuizGen PrgQuizOvi PrgXanaEarthLink PrgOncours PrgGMap PrgVirtualMap PrgVirtualShell PrgCryptosmasher

        public void Ranger()
        {
            // The transition window also hides its frontier object. Each call appends the window
            // to listeFminimized with no duplicate check.
            if (programLink is PrgTransition)
                ProgramsF.GetA_SC<PrgTransition>().graph.transitionFrontier.frontiere.SetActive(false);

            UpdateName();
            listeFminimized.Add(this);
        }
        public void Deranger()
        {
            return;
        }
        public static void ReplacerFenetresMinimized()
        {
            return;
        }

        /// <summary>
        /// Close button: the PrgFenleren program plays a glitch shutdown instead; every other
        /// program decides through ManualCloseWinOnCondition.
        /// </summary>
        public void Bhd_btn02()
        {
            if (programLink is PrgFenleren)
                PrgFenleren.DoGlitchShutdownScreen();
            else
                programLink.ManualCloseWinOnCondition();
        }
        #endregion

        #region navigation fenetres
        // #NAVIGATIONFENETRES

        // Appellée par la navigation dans Barre des taches
        public void Bbd_btn01()
        {
            int i = transform.GetSiblingIndex();
            transform.SetSiblingIndex(i);
        }
        // Appellée par la navigation dans Barre des taches
        public void Bbd_btn02()
        {
            int i = transform.GetSiblingIndex();
            transform.SetSiblingIndex(i);
            print("click");
        }
        #endregion

        /// <summary>
        /// tout le temps appellée
        /// </summary>
        public void PushFront()
        {
            // The firewall just moves to the front. Any other window moves to the front first,
            // then the transfer bar, if moving or raised, and the same OS's firewall, if installed
            // and not deleted, are pushed above it, so they stay over normal windows.
            if (programLink is PrgFirewall)
            {
                transform.SetAsLastSibling();
                return;
            }
            transform.SetAsLastSibling();
            if (TransferBar.isMovingUp || TransferBar.isMovingDown || TransferBar.movedUp) TransferBar.graph.PushFront();
            if(ProgramsF.CheckInstall<PrgFirewall>(osParent) && ProgramsF.GetAByOS<PrgFirewall>(osParent).etat != OpenCloseStatus.Supprimée)
            ProgramsF.GetAByOS<PrgFirewall>(osParent).PushFront(false);
        }

        /// <summary>
        /// Drops the hover highlight of whichever window last had it.
        /// </summary>
        public static void OnCameraTypeChange()
        {
            if (latestHighlightedWindow != null)
                latestHighlightedWindow.HighlightBorder(false);
        }
        /// <summary>
        /// Only one window is tracked: turning a window off clears the shared reference only if it
        /// points to that window.
        /// </summary>
        public void HighlightBorder(bool onOff)
        {
            if (onOff)
            {
                if (!isHighlightingAnim)
                    bordure.color = RealWorld.ColorParameterList.instance.windowBorderHighlighted;
                latestHighlightedWindow = this;
            }
            else
            {
                if (!isHighlightingAnim)
                    bordure.color = RealWorld.ColorParameterList.instance.windowBorder;
                if (latestHighlightedWindow == this) latestHighlightedWindow = null;
            }
        }
        /// <summary>
        /// The border starts from its normal color and flashes to white four times 0.1 s yoyo
        /// (white and back twice, 0.4 s). isHighlightingAnim stops HighlightBorder from overriding
        /// the color until the flash ends.
        /// </summary>
        public void DoHighlightBorder()
        {
            isHighlightingAnim = true;
            bordure.DOKill();
            bordure.color = RealWorld.ColorParameterList.instance.windowBorder;
            bordure.DOColor(Color.white, 0.1f).SetLoops(4, LoopType.Yoyo).OnComplete(() => isHighlightingAnim = false);
        }
        /// <summary>
        /// c'est non obsolete MAIS OBSOLETE
        /// </summary>
        /// <param name="a"></param>
        public void SetSiblingTo(int a)
        {
            transform.SetSiblingIndex(a);
        }
        /// <summary>
        /// appellée au début de drag et au pointerDown,
        /// </summary>
        public void StartDragging()
        {
            //appeller tout le temps au début d'un drag
            PushFront(); // le met tt devant
            // A minimized window only comes to the front; the scan-card and communication-card
            // ordering below is skipped.
            if (minimized) // si il est réduit
            {
                return;
            }
            // Places the scan card at the index this window now holds, so the card and the
            // transition stay together near the front.
            if (programLink is PrgTransition)
            {
                int indexPrgTransition = transform.GetSiblingIndex();
                PrgScanCard.GetSpecific().SetSiblingTo(indexPrgTransition);
                return;
            }
            // A locked communication card that is not the main one reorganizes the card group
            // around itself; every other case stops here.
            if (!(programLink is PrgComCard programLinkComCard) ||
                !PrgComCard.lockGlobal || programLinkComCard.numero == PrgComCard.mainFenetre) return;
            PrgComCard.OrganiserFenetres(programLinkComCard.numero, false);
        }
        #region OPEN FENETRES

        #region Open Fenetre
        
        /// <summary>
        /// A missing connection program counts as connected. Opening is refused when the window
        /// needs the connection, that check is true and the program is not Closed, and the message
        /// is printed only when asked for.
        /// </summary>
        public void OpenWin(bool _withErrorMessage = false, bool direct = false)
        {
            DebugLogList.LogWindows("OpenWin " + nf);
            PrgLyokoConnect PLC = ProgramsF.GetAByOS<PrgLyokoConnect>(programLink.osTarget, true);
            bool lyokoconnectopen;
            if (PLC == null)
                lyokoconnectopen = true;
            else
                lyokoconnectopen = PLC.GetStatus() != ConnexionStatus.No;

            if (lyokoconnectopen && needConnexionLyoko && programLink.etat != OpenCloseStatus.Closed)
            {
                if (_withErrorMessage)
                    programLink.PrintText(VarG.twoPointsIndispo + MSG.GetWord("connexionLyoko") + " " + MSG.GetWord("disabled"), MSGcolor.neutral, ReadmeCat.info);
                return;
            }

            // The global count goes up for every accepted open, direct ones included.
            Results.totalFenetresOuvertes++;

            if (IsRotatedWindowB()) dragP.isRotated = true;

            if (isCST)
                FixCS_Scaledown(true);

            // Order: the program and content hooks run, the history is stamped, the content is
            // partly activated, and only then is the program's GameObject shown.
            programLink.OnOpenCall();
            content.OnOpenCall();

            PrgHistory.DoStampWindowHistory(programLink, this);

            content.ActiverPartiellement();
            programLink.fGameObject.SetActive(true);

            // Zero offsets and unit scale make the border fill the content again after an earlier
            // resize or close.
            bordure.rectTransform.offsetMax = Vector2.zero;
            bordure.rectTransform.offsetMin = Vector2.zero;
            bordure.transform.localScale = Vector3.one;
            if (!isCST)
                DisplayLowBar(true);

            // The telephone window takes its bar and corner sprites from the Terminal telephone
            // graph. On the Terminal it hides three icons and mirrors the corners with a -1 X
            // scale; on other OSes only the lower bar is restyled.
            if (actionType == typeof(PrgTelephone))
            {
                FTelephonePrefab prg = ProgramsF.GetAByOS<PrgTelephone>(OSTarget.Terminal).graph;
                if (osParent == OSTarget.Terminal)
                {
                    barreh.GetComponent<Image>().sprite = prg.barreHaute;
                    barreb.GetComponent<Image>().sprite = prg.barreBasse;
                    cbd.GetComponent<Image>().sprite = prg.cbd;
                    cbg.GetComponent<Image>().sprite = prg.cbg;
                    chg.GetComponent<Image>().sprite = prg.chg;
                    chd.GetComponent<Image>().sprite = prg.chd;
                    ihg.SetActive(false);
                    ibd.SetActive(false);
                    ibg.SetActive(false);
                    cbd.GetComponent<Image>().preserveAspect = false;
                    cbg.GetComponent<Image>().preserveAspect = false;
                    chg.GetComponent<Image>().preserveAspect = false;
                    chd.GetComponent<Image>().preserveAspect = false;
                    
                    // BRIDGEVISUAL
                    cbg.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(cbg.GetComponent<Image>().rectTransform.sizeDelta.x, 25);
                    cbd.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(cbd.GetComponent<Image>().rectTransform.sizeDelta.x, 25);
                    cbd.transform.localScale = new Vector3(-1, 1, 0);
                    cbd.GetComponent<Image>().rectTransform.anchoredPosition = new Vector3(-7, 0, 0);
                    chd.transform.localScale = new Vector3(-1, 1, 0);
                    chd.GetComponent<Image>().rectTransform.anchoredPosition = new Vector3(-7, 25, 0);
                    chg.transform.localScale = new Vector3(-1, 1, 0);
                    chg.GetComponent<Image>().rectTransform.anchoredPosition = new Vector3(0, 25, 0);

                }
                else
                {
                    barreb.GetComponent<Image>().sprite = prg.barreBasse;
                    ibd.SetActive(false);
                    ibg.SetActive(false);
                    
                    cbd.GetComponent<Image>().sprite = prg.cbd;
                    cbg.GetComponent<Image>().sprite = prg.cbg;
                    
                    cbg.GetComponent<Image>().preserveAspect = false;
                    cbg.GetComponent<Image>().preserveAspect = false;
                    
                    cbg.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(cbg.GetComponent<Image>().rectTransform.sizeDelta.x, 25);
                    cbd.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(cbd.GetComponent<Image>().rectTransform.sizeDelta.x, 25);
                    
                    cbd.transform.localScale = new Vector3(-1, 1, 0);
                    cbd.GetComponent<Image>().rectTransform.anchoredPosition = new Vector3(-8, 0, 0);
                    barreb.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(barreb.GetComponent<Image>().rectTransform.sizeDelta.x, 25);
                }

            }
            // The SkidTrans window swaps both top-left buttons to 64 x 20 sprites; the sprite
            // states below give each button separate highlighted, pressed and selected images.
            if (actionType == ProgramsF.GetAByOS<PrgSkidTrans>(OSTarget.Terminal).GetType())
            {
                var i = ihg.GetComponent<UI.IconesHautGauche>();
                FSkidTransPrefab prg = ProgramsF.GetAByOS<PrgSkidTrans>(OSTarget.Terminal).graph;

                i.btn01.GetComponent<Image>().sprite = prg.ihg_AMin1;
                i.btn02.GetComponent<Image>().sprite = prg.ihg_BMin1;
                i.btn01.GetComponent<RectTransform>().sizeDelta = new Vector2(64, 20);
                i.btn02.GetComponent<RectTransform>().sizeDelta = new Vector2(64, 20);

                // état 2
                var a = i.btn01.GetComponent<Button>().spriteState;
                // spriteState is a struct, so it is edited on a local copy and then assigned back
                // to the button.
                a.highlightedSprite = prg.ihg_AMin2;
                a.pressedSprite = prg.ihg_AMin3;
                a.selectedSprite = prg.ihg_AMin2;
                i.btn01.GetComponent<Button>().spriteState = a;

                var b = i.btn02.GetComponent<Button>().spriteState;
                b.highlightedSprite = prg.ihg_BMin2;
                b.pressedSprite = prg.ihg_BMin3;
                b.selectedSprite = prg.ihg_BMin2;
                i.btn02.GetComponent<Button>().spriteState = b;
            }
            // Off the Terminal the content slides in by anchored position, so the mask clips it
            // during opening; EndOpening turns the mask off once the window is open.
            maskContent.GetComponent<Image>().enabled = osParent != OSTarget.Terminal;
            maskContent.GetComponent<Mask>().enabled = osParent != OSTarget.Terminal;

            // Random.Range with integers excludes the upper bound, so corrupted or emergent code
            // opens at x and y in -200..200 with size 300..500 by 330..500, and anomalies at
            // -300..300 by -250..250 with size 300..400 by 230..320.
            switch (programLink)
            {
                case PrgCorruptedCode _:
                case PrgEmergentCode _:
                    transform.localPosition = new Vector3(UnityEngine.Random.Range(-200, 201), UnityEngine.Random.Range(-200, 201), 0);
                    openLargeur = UnityEngine.Random.Range(300, 501);
                    openHauteur = UnityEngine.Random.Range(330, 501);
                    content.gameObject.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(openLargeur, openHauteur);
                    break;
                case PrgAnomaly _:
                    transform.localPosition = new Vector3(UnityEngine.Random.Range(-300, 301), UnityEngine.Random.Range(-250, 251), 0);
                    openLargeur = UnityEngine.Random.Range(300, 401);
                    openHauteur = UnityEngine.Random.Range(230, 321);
                    content.gameObject.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(openLargeur, openHauteur);
                    break;
            }

            // A zero stored width falls back to the frame's current size, so the tweens below
            // never target a zero-width window.
            if (openLargeur == 0)
            {
                Debug.Log(nf_Traduit + " redefinition openHauteur: " + openHauteur);
                openLargeur = rect.sizeDelta.x;
                openHauteur = rect.sizeDelta.y;
            }
            // The frame is collapsed to zero height and the shadow set to full size but hidden;
            // Ouverturesuite shows and grows both.
            rect.sizeDelta = new Vector2(openLargeur * scaleDownFactor, 0);
            shadowRect.sizeDelta = new Vector2((openLargeur + facteurOmbreX) * scaleDownFactor, (openHauteur + facteurOmbreY) * scaleDownFactor);
            shadow.SetActive(false);

            // The state must be OpeningStarted before the flicker coroutine ends, because
            // EndSurbrillance uses it to choose between continuing the opening and deleting.
            SetOpenCloseStatus(OpenCloseStatus.OpeningStarted);

            PushFront();

            // The three rotated window types are turned 90° on Z each time they open.
            if (IsRotatedWindowB()) gameObject.transform.rotation = Quaternion.Euler(0, 0, 90);

            UpdateName();
            // Normal opens play the program's opening sound and run the flicker first. Direct
            // opens skip both and continue straight to Ouverturesuite.
            if (!direct)
            {
                switch (programLink)
                {
                    case PrgCarthageDataInterface _:
                    case PrgTowerDataInterface _:
                        ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.openingDataInterface);
                        break;
                    case PrgSuperscan _:
                    case PrgMegascan _:
                        ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonOuvertureSupers);
                        break;
                    case PrgUltrascan _:
                        ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.ultrascanOpening);
                        break;
                    case PrgHyperscan _:
                        ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.hyperscanOpening);
                        break;
                    case PrgTelephone _:
                        ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonOuverturePhone);
                        break;
                    case PrgCdPlayer _:
                    case PrgFdPlayer _:
                        ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonOuvertureLecteurCD);
                        break;
                    case PrgAnomaly _:
                    case PrgResolve _:
                        ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonOuvertureAnomalie);
                        break;
                    case PrgComCard _:
                        ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonOuverturePhone);
                        break;

                    default:
                        if (osParent == OSTarget.Terminal) ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonOuvertureFenetre);
                        else ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.ouvertureFenetrePC);
                        break;
                }
                Surbrillance_Ouverture();
            }
            else
            {
                surbrillance.SetActive(false);
                Ouverturesuite(true);
            }
        }

        #endregion
        #region Surbrillance Ouverture
        /// <summary>
        /// The outer highlight is shown on top and the frame grows from scale (0, 0.5): width
        /// reaches 1 in 0.3 s and height in 0.7 s, while the flicker coroutine runs alongside.
        /// </summary>
        private void Surbrillance_Ouverture()
        {
            //laisse sur 1 frame
            surbrillance.transform.SetAsLastSibling();
            surbrillance.SetActive(true);
            if (isCST)
                FixCS_Scaledown(true);

            rect.transform.localScale = new Vector3(0, 0.5f, 1);

            rect.transform.DOScaleX(1 * 1, 0.3f).SetEase(Ease.InOutExpo);
            rect.transform.DOScaleY(1 * 1, 0.7f).SetEase(Ease.InOutExpo);
            FixCS_Scaledown(true);

            // The handle is kept so CloseWin or RazALL can stop the flicker before it changes
            // state.
            EndSurbrillanceCC = StartCoroutine(EndSurbrillance());

            // Forces the title's layout to rebuild now, so the title width is correct while the
            // window is animating.
            LayoutRebuilder.ForceRebuildLayoutImmediate(windowTitleTXT.transform.parent.GetComponent<RectTransform>());
        }
        #endregion

        #region END SURbRILLANCE

        /// <summary>
        /// Scan cards, XanaEarthLink and individual scanner windows count as rotated here; this
        /// version drives DragPanel's clamp fixes, the 90° turn and the shadow offset.
        /// </summary>
        bool IsRotatedWindowB()
        {
            switch (programLink)
            {
                case PrgScanCard _:
                case PrgXanaEarthLink _:
                case PrgScannerIndiv _:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Same test without scan cards.
        /// </summary>
        bool IsRotatedWindow()
        {
            switch (programLink)
            {
                case PrgXanaEarthLink _:
                case PrgScannerIndiv _:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Used for both opening and closing: eight steps (index 0 to 7) of 0.06 s, about 0.48 s,
        /// each with a random highlight alpha. After that, unless a restart is running, it
        /// continues an opening that is still OpeningStarted, or deletes the window in any other
        /// state except Open.
        /// </summary>
        private IEnumerator EndSurbrillance()
        {
            int index = 0;
            // code sympa pour faire plein de bruit avec l'ouverture des fenetres
            // on ouvre et on ferme avec la surbrillance.
            // la fermeture après l'ouverture ce fait dans cette boucle
            while (index <= 7)
            {
                // Terminal windows flicker between 0.1 and 1 alpha; other OSes use a fainter 0.05
                // to 0.3.
                var a = surbrillance.GetComponent<Image>().color;
                if (osParent == OSTarget.Terminal)
                    a.a = UnityEngine.Random.Range(openingEndAlphaYoyo, 1f);
                else
                    a.a = UnityEngine.Random.Range(0.05f, 0.3f);
                surbrillance.GetComponent<Image>().color = a;
                index++;
                yield return new WaitForSeconds(0.06f);
            }

            // During a restart the highlight is left as it is and neither the opening nor the
            // deletion continues.
            if (!RAZ.isRestarting)
            {
                surbrillance.SetActive(false);
                // fermeture de la fenetre > suite de la fermeture dans le grapphPrg
                if (programLink.etat != OpenCloseStatus.Open)
                {
                    if (programLink.etat == OpenCloseStatus.OpeningStarted)
                    {
                        Ouverturesuite(false);
                    }
                    else
                    {
                        Suppression(false);
                    }
                }
            }
        }
        #endregion
        #region Ouverture suite
        /// <summary>
        /// Terminal content starts squashed to zero height and is scaled up; other OSes keep the
        /// scale and slide the content in by anchored position. The shadow always starts at zero Y
        /// scale.
        /// </summary>
        private void Ouverturesuite(bool direct)
        {
            if (isCST) FixCS_Scaledown(true);
            if (osParent == OSTarget.Terminal)
            {
                content.gameObject.transform.GetComponent<RectTransform>().transform.localScale = new Vector3(1 * scaleDownFactor, 0, 1 * scaleDownFactor);
                surbrillanceInterne.SetActive(true);
            }
            else
            {
                content.gameObject.transform.GetComponent<RectTransform>().transform.localScale = Vector3.one * scaleDownFactor;
                surbrillanceInterne.SetActive(false);
            }
            // Content goes above the frame's other children and the shadow below them, so the
            // shadow never covers the content.
            content.gameObject.transform.SetAsLastSibling();
            shadowRect.transform.localScale = new Vector3(1, 0, 1);
            shadow.transform.SetAsFirstSibling();
            if (direct)
            {
                surbrillanceInterne.SetActive(false);
            }
            else if (osParent == OSTarget.Terminal)
            {
                surbrillanceInterne.transform.SetAsLastSibling();
                surbrillanceInterne.SetActive(true);
                surbrillanceInterne.GetComponent<Image>().SetTransparency(openingSuiteAlphaStart);
                surbrillanceInterne.GetComponent<Image>().DOFade(openingSuiteAlphaMax, openingSuiteYoyoAlphaDuration).SetLoops(openingSuiteYoyoQuantity, LoopType.Yoyo).SetUpdate(false);
            }
            else
            {
                surbrillanceInterne.SetActive(false);
            }
            // hors surbrillance
            content.Activer();

            shadow.SetActive(true);
            shadow.transform.localPosition = new Vector2(facteurPosOmbreX, facteurPosOmbreY);
            if (direct)
                myTween = null;

            // Normal windows and scan-transition cards not meant to be reduced grow to full open
            // size; a card that should be reduced opens straight into the minimized state in the
            // else branch.
            if (!isCST || (isCST && !ProgramsF.GetA_SC<PrgTransition>().graph.ShouldCardBeReduced()))
            {
                // At more than double time speed the opening animation is skipped and everything
                // is set directly.
                if (Time.timeScale > 2.0f)
                    direct = true;

                DebugLogList.LogWindows("Ouverturesuite " + nf);
                if (direct)
                {
                    // Direct mode sets the final shadow, frame and content values at once, and
                    // myTween stays null, so EndOpening does not wait.
                    shadowRect.sizeDelta = new Vector2((openLargeur + facteurOmbreX) * scaleDownFactor, (openHauteur + facteurOmbreY) * scaleDownFactor);
                    shadowRect.transform.localScale = new Vector2(shadowRect.transform.localScale.x, 1 * scaleDownFactor);
                    rect.sizeDelta = new Vector2(openLargeur * scaleDownFactor, openHauteur * scaleDownFactor);

                    if (osParent == OSTarget.Terminal)
                        content.gameObject.transform.GetComponent<RectTransform>().transform.localScale = new Vector2(content.gameObject.transform.GetComponent<RectTransform>().transform.localScale.x, 1 * scaleDownFactor);
                    else
                        content.gameObject.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(content.gameObject.transform.GetComponent<RectTransform>().anchoredPosition.x, 1 * scaleDownFactor);
                }
                else
                {
                    shadowRect.DOSizeDelta(new Vector2((openLargeur + facteurOmbreX) * scaleDownFactor, (openHauteur + facteurOmbreY) * scaleDownFactor), openDuration).SetEase(Ease.InOutCirc).SetUpdate(false);
                    shadowRect.transform.DOScaleY(1 * scaleDownFactor, openDuration).SetEase(Ease.InOutCirc).SetUpdate(false);
                    shadowRect.transform.DOScaleY(1, openDuration).SetEase(Ease.InOutCirc).SetUpdate(false);

                    // The frame grows to the scaled open size over openDuration; myTween keeps the
                    // content tween so EndOpening can wait for it.
                    rect.DOSizeDelta(new Vector2(openLargeur * scaleDownFactor, openHauteur * scaleDownFactor), openDuration).SetEase(Ease.InOutCirc).SetUpdate(false);

                    if (osParent == OSTarget.Terminal)
                        myTween = content.gameObject.transform.GetComponent<RectTransform>().transform.DOScaleY(1 * scaleDownFactor, openDuration).SetEase(Ease.InOutCirc).SetUpdate(false);
                    else
                        myTween = content.gameObject.transform.GetComponent<RectTransform>().DOAnchorPosY(1 * scaleDownFactor, openDuration).SetEase(Ease.InOutCirc).SetUpdate(false);
                }
            }
            else
            {
                // The minimized-card path sizes the shadow but leaves it at zero Y scale, then
                // hides the content and marks the window minimized.
                if (direct)
                {
                    shadowRect.sizeDelta = new Vector2((openLargeur + facteurOmbreX) * scaleDownFactor, (openHauteur + facteurOmbreY) * scaleDownFactor);
                    shadowRect.transform.localScale = new Vector2(shadowRect.transform.localScale.x, 0);
                    if (osParent == OSTarget.Terminal)
                        content.gameObject.transform.GetComponent<RectTransform>().transform.localScale = new Vector2(content.gameObject.transform.GetComponent<RectTransform>().transform.localScale.x, 1 * scaleDownFactor);
                    else
                        content.gameObject.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(content.gameObject.transform.GetComponent<RectTransform>().anchoredPosition.x, 1 * scaleDownFactor);
                }
                else
                {
                    shadowRect.DOSizeDelta(new Vector2((openLargeur + facteurOmbreX) * scaleDownFactor, (openHauteur + facteurOmbreY) * scaleDownFactor), 0.01f).SetEase(Ease.InOutCirc).SetUpdate(false);
                    shadowRect.transform.DOScaleY(0, 0.01f).SetEase(Ease.InOutCirc).SetUpdate(false);
                    if (osParent == OSTarget.Terminal)
                        myTween = content.gameObject.transform.GetComponent<RectTransform>().transform.DOScaleY(1 * scaleDownFactor, 0.01f).SetEase(Ease.InOutCirc).SetUpdate(false);
                    else
                        myTween = content.gameObject.transform.GetComponent<RectTransform>().DOAnchorPosY(1 * scaleDownFactor, 0.01f).SetEase(Ease.InOutCirc).SetUpdate(false);
                }
                FixCS_Scaledown(true);
                content.Hide();
                minimized = true;

                if (IsRotatedWindowB()) dragP.MinimizeRotateClampFix();
            }
            // Both opening hooks receive the final direct flag, which is true when the time-scale
            // shortcut applied.
            programLink.OnOpenStarted(direct);
            content.OnOpenStarted(direct);
            EndOpeningCC = StartCoroutine(EndOpening(direct));
        }

        #endregion
        #region endOpening
        /// <summary>
        /// Waits for the content tween, re-clamping the window inside its container every frame
        /// while it grows. On the Terminal it then flashes the inner highlight, from 0.2 alpha to
        /// 0.1 in 0.02 s and then to 0 over 0.2 s, before marking the program Open.
        /// </summary>
        public IEnumerator EndOpening(bool direct) // dans Program.SuiteOuverture avant le grappPrg de chaque prog;
        {
            DebugLogList.LogWindows("EndOpening " + nf);
            // myTween is null for direct opens, so the wait is skipped.
            if (myTween != null)
            {
                while (myTween.active && myTween.IsPlaying() && !myTween.IsComplete()) // pr se mettre à jour au cours du changement
                {
                    dragP.ClampToWindowContainer();
                    yield return new WaitForEndOfFrame();
                }
                yield return myTween.WaitForCompletion();
            }

            if (direct)
            {
                surbrillanceInterne.SetActive(false);
            }
            else if (osParent == OSTarget.Terminal)
            {
                surbrillanceInterne.GetComponent<Image>().DOKill();
                surbrillanceInterne.GetComponent<Image>().SetTransparency(openingEndAlphaStart);
                myTween = surbrillanceInterne.GetComponent<Image>().DOFade(openingEndAlphaYoyo, openingEndYoyoAlphaDuration).SetLoops(1, LoopType.Yoyo).SetUpdate(false);
                yield return myTween.WaitForCompletion();
                myTween = surbrillanceInterne.GetComponent<Image>().DOFade(0, openingEndAlphaStart).SetUpdate(false);
                yield return myTween.WaitForCompletion();
                surbrillanceInterne.SetActive(false);
            }
            else
            {
                surbrillanceInterne.SetActive(false);
            }
            // The mask used to clip the sliding content is no longer needed once the window is
            // fully open.
            maskContent.GetComponent<Image>().enabled = false;
            maskContent.GetComponent<Mask>().enabled = false;
            // The state becomes Open before the program and content finish hooks run, so those
            // hooks see an open window.
            SetOpenCloseStatus(OpenCloseStatus.Open);

            programLink.OpenFinished(direct);
            content.OnOpenFinished(direct);
        }
        #endregion   
        /// <summary>
        /// The central state setter: every change also recounts open windows and re-applies muting,
        /// so the three stay consistent.
        /// </summary>
        private void SetOpenCloseStatus(OpenCloseStatus _ocs)
        {
            programLink.etat = _ocs;
            ProgramsF.UpdateTotalOpenedWindows();
            UpdateSoundMuting();
        }
        #endregion
        #region CLOSE FENETRE

        /// <summary>
        /// " Direct "  est utilisé pour, cancel la coroutine de trails visuelle,
        /// applique immédiatement : state supprimée, décrémente compter windows
        /// </summary>
        /// <param name="_direct"></param>
        public void CloseWin(bool _direct = false)
        {
            if (programLink.etat != OpenCloseStatus.Supprimée)
                DebugLogList.LogWindows("Fermer " + nf);

            // A non-direct close of the terminal program does not close the window: it shuts down
            // the console of the program's OS when the Terminal console is on, and returns either
            // way.
            if (programLink.GetType() == typeof(PrgTerminal) && !_direct)
            {
                if (Pupitre.GetByOS(OSTarget.Terminal).GetStatus() == RealWorld.BootStatus.On)
                    Pupitre.GetByOS(programLink.osTarget).Shutdown();
                return;
            }
            else if (programLink.etat != OpenCloseStatus.Supprimée)
            {
                // Deleted windows are ignored. A Closed window proceeds only on a direct close,
                // and any other state starts closing.
                if (programLink.etat != OpenCloseStatus.Closed || (programLink.etat == OpenCloseStatus.Closed && _direct))
                {
                    // Stopping EndOpening keeps an interrupted opening from later setting the
                    // state back to Open.
                    if(EndOpeningCC != null)
                        StopCoroutine(EndOpeningCC);
                    // The state is set to fermeture inline with the same recount and mute steps as
                    // SetOpenCloseStatus, and EndSurbrillance later reads this state to delete the
                    // window.
                    programLink.etat = OpenCloseStatus.fermeture;
                    ProgramsF.UpdateTotalOpenedWindows();
                    UpdateSoundMuting();
                    // The clipping mask comes back off the Terminal, because the content slides
                    // out by anchored position.
                    maskContent.GetComponent<Image>().enabled = (osParent != OSTarget.Terminal);
                    maskContent.GetComponent<Mask>().enabled = (osParent != OSTarget.Terminal);
                    // The program gets its closing hook before the animation and sounds in
                    // SuiteFermeture.
                    programLink.BeforeClosingOnReboot();
                    SuiteFermeture(_direct);
                }
            }
        }

        public void OnFirewallEnabled()
        {
            TryDisableDrag();
        }
        public void OnFirewallDisabled()
        {
            TryEnableDrag();
        }
        public static void OnPauseEnabled()
        {
            // Nothing happens until every program is loaded, since windows may not be initialized
            // before that.
            if (!ProgramsBridge.allPrgLoaded) return;
            foreach (var v in listeF)
            {
                v.TryDisableDrag();
            }
        }
        public static void OnPauseDisabled()
        {
            if (ProgramsBridge.allPrgLoaded)
            {
                foreach (var v in listeF)
                {
                    v.TryEnableDrag();
                }
            }
        }
        public void TryEnableDrag()
        {
            // Drag comes back only if the window is not pinned and its console is not blocked by a
            // firewall.
            if (!keepDisabled && !RealWorld.Pupitre.GetByOS(osParent).firewallBlock) dragP.enabled = true;
        }
        public void TryDisableDrag()
        {
            // Disabling drag also clears the hover highlight, so a pinned window does not keep a
            // lit border.
            dragP.enabled = false;
            HighlightBorder(false);
        }
        #region FENETRE FERMETURE
        // !\\ attention cette méthode n'est pas obsolete mais précède une méthode qui ce sert de la meme name
        private void SuiteFermeture(bool _direct = false)
        {
            // Closing a secondary locked communication card reorganizes the group around the main
            // one.
            if (programLink is PrgComCard programLinkComCard && PrgComCard.lockGlobal && programLinkComCard.numero != PrgComCard.mainFenetre) PrgComCard.OrganiserFenetres(PrgComCard.mainFenetre, false);


            // No closing sound plays for scan cards, direct closes or during a restart; the other
            // programs pick their sound the same way as OpenWin.
            if (!(programLink is PrgScanCard) && !_direct && !RAZ.isRestarting)
                switch (programLink)
                {
                    case PrgCarthageDataInterface _:
                    case PrgTowerDataInterface _:
                        BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.closingDataInterface, osParent);
                        break;
                    case PrgSuperscan _:
                    case PrgMegascan _:
                        BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.sonFermetureSupers, osParent);
                        break;
                    case PrgTelephone _:
                        BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.sonFermeturePhone, osParent);
                        break;
                    case PrgCdPlayer _:
                    case PrgFdPlayer _:
                    case PrgAnomaly _:
                    case PrgResolve _:
                        BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.sonFermetureLecteurCD, osParent);
                        break;
                    case PrgComCard _:
                        BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.sonFermeturePhone, osParent);
                        break;

                    default:
                        if (osParent == OSTarget.Terminal) BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.sonFermetureFenetre, osParent);
                        else BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.fermetureFenetrePC, osParent);
                        break;
                }

            // Any running shadow tween is killed so it cannot grow the shadow while it collapses.
            shadowRect.DOKill();

            // The program's hook is always called with false here, while the content gets the real
            // direct flag.
            programLink.OnCloseStarted(false);
            content.OnCloseStarted(_direct);

            HighlightBorder(false);
            // An open, non-direct window animates its collapse, and the flicker starts when the
            // content tween completes. A minimized or direct close goes straight to
            // Surbrillance_Fermeture.
            if (!minimized && !_direct)
            {
                float t = 0.5f;
                // Over double time speed the frame and shadow collapse in 0.01 s instead of 0.5 s;
                // the content tween keeps its 0.5 s.
                if (Time.timeScale > 2.0f)
                    t = 0.01f;

                rect.DOSizeDelta(new Vector2(openLargeur * scaleDownFactor, 0), t).SetEase(Ease.InOutExpo);
                shadowRect.DOSizeDelta(new Vector2((openLargeur + facteurOmbreX) * scaleDownFactor, (facteurOmbreY) * scaleDownFactor), t).SetEase(Ease.InOutExpo);

                // On the Terminal the inner highlight fades to 0.5 while the content squashes to
                // zero height; other OSes slide the content's anchor to 0.
                if(osParent == OSTarget.Terminal)
                {
                    surbrillanceInterne.SetActive(true);
                    surbrillanceInterne.transform.SetAsLastSibling();

                    surbrillanceInterne.SetActive(true);
                    surbrillanceInterne.GetComponent<Image>().DOFade(0.5f, 1.0f);

                    content.gameObject.transform.GetComponent<RectTransform>().transform.DOScaleY(0, 0.5f).OnComplete(() => Surbrillance_Fermeture(_direct)).SetEase(Ease.InOutExpo);
                }
                else
                {
                    content.gameObject.transform.GetComponent<RectTransform>().DOAnchorPosY(0, 0.5f).OnComplete(() => Surbrillance_Fermeture(_direct)).SetEase(Ease.InOutExpo);
                    surbrillanceInterne.SetActive(false);
                }
            }
            else
            {
                Surbrillance_Fermeture(_direct);
            }
        }
        private void Surbrillance_Fermeture(bool _direct)
        {
            // The outer highlight is shown on top for the closing flicker.
            surbrillance.transform.SetAsLastSibling();
            surbrillance.SetActive(true);

            // An active window in a non-direct close runs the flicker, which ends in Suppression
            // because the state is fermeture. Otherwise deletion happens at once, unless the
            // program is still OpeningStarted.
            if (gameObject.activeInHierarchy && !_direct)
            {
                EndSurbrillanceCC = StartCoroutine(EndSurbrillance());
            }
            else
            {
                surbrillance.SetActive(false);
                if (programLink.etat != OpenCloseStatus.OpeningStarted)
                {
                    Suppression(_direct);
                }
            }
        }
        #endregion
        #endregion
        public void OnDoubleClick()
        {
            programLink.OnDoubleClick();
        }

        #region SUPPRESSION FENETRE
        public void Suppression(bool supprDirecte = false)
        {
            // Sounds are muted first, even for a window already deleted; after that, repeated
            // calls return without doing more.
            foreach (AudioSource asource in content.audioSources)
                asource.mute = true;
            if (programLink.etat == OpenCloseStatus.Supprimée) return;
            DebugLogList.LogWindows("suppressionStarted " + gameObject.name + " | " + osParent);
            // In a direct deletion the program's close hook runs here, since SuiteFermeture was
            // bypassed; an exception becomes a critical message so the deletion still finishes.
            if (supprDirecte)
            {
                try
                {
                    programLink.OnCloseStarted(supprDirecte);
                }
                catch
                {
                    MSG.AffCriticalInfo("error on calling 'OnCloseStarted' for " + nf_Traduit, null, true);
                }
            }
            // During a restart the finish hooks are skipped, but the window is still deactivated
            // and marked deleted.
            if (!RAZ.isRestarting)
            {
                programLink.CloseFinished();
                content.OnCloseFinished();
            }

            // Content is deactivated before the window GameObject.
            content.Desactiver();
            gameObject.SetActive(false);
            surbrillance.SetActive(true);

            ReplacerFenetresMinimized();

            // Undoes the upward minimize move, so a window deleted while minimized reopens at its
            // original place.
            if (minimized)
                rect.localPosition = new Vector3(rect.localPosition.x, rect.localPosition.y - openHauteur * scaleDownFactor / 2, 1);

            minimized = false;
            // Deleted is set last, after the GameObject is inactive, so the open-window count and
            // muting reflect the final state.
            SetOpenCloseStatus(OpenCloseStatus.Supprimée);
        }
        #endregion
        #region Changement de skin
        // #CHANGESKIN
        public void SwapWindowTo(OSTarget _osTarget)
        {
            // Moves the program to the first console whose OS matches; with no match nothing
            // happens.
            foreach (Pupitre item in Pupitre.liste)
            {
                if (item.infos.osTarget == _osTarget)
                {
                    programLink.MoveFenetre(item);
                    break;
                }
            }
        }

        // appellé par la CS dans AnimationBobTerminalLeaves
        public void Reskin(OSTarget _osTarget, float previousYPivot, Vector3 prevLocalPos)
        {
            // The new look is copied from the terminal program's window on the target OS, which
            // therefore must exist with a Fenetre component.
            Fenetre terminalScriptFenetre = ProgramsF.GetAByOS<PrgTerminal>(_osTarget).fGameObject.GetComponent<Fenetre>();

            // When the pivot differs, the window is shifted to stay in place: the previous pivot
            // 0.5 with a new pivot 1 and a height of 300 gives a delta of -0.5, so y rises by 150.
            if (previousYPivot != terminalScriptFenetre.rect.pivot.y)
            {
                float tmpDeltaY = previousYPivot - terminalScriptFenetre.rect.pivot.y;
                // full changementPivot
                transform.localPosition = new Vector3(prevLocalPos.x, prevLocalPos.y - rect.sizeDelta.y * tmpDeltaY, prevLocalPos.z);
            }
            else
            {
                transform.localPosition = prevLocalPos;
            }

            // The pivot is copied only after the position correction, which depends on the old
            // value.
            rect.pivot = terminalScriptFenetre.rect.pivot;

            // The bars, corners and icons copy sprites, sizes, scales, anchored positions and
            // preserveAspect from the reference window, so the frame matches that OS's skin.
            barreh.GetComponent<Image>().sprite = terminalScriptFenetre.barreh.GetComponent<Image>().sprite;
            barreb.GetComponent<Image>().sprite = terminalScriptFenetre.barreb.GetComponent<Image>().sprite;
            barred.GetComponent<Image>().sprite = terminalScriptFenetre.barred.GetComponent<Image>().sprite;
            barred.GetComponent<RectTransform>().sizeDelta = terminalScriptFenetre.barred.GetComponent<RectTransform>().sizeDelta;
            barreg.GetComponent<Image>().sprite = terminalScriptFenetre.barreg.GetComponent<Image>().sprite;
            barreg.GetComponent<RectTransform>().sizeDelta = terminalScriptFenetre.barreg.GetComponent<RectTransform>().sizeDelta;
            barreb.GetComponent<RectTransform>().sizeDelta = terminalScriptFenetre.barreb.GetComponent<RectTransform>().sizeDelta;
            cbd.GetComponent<RectTransform>().sizeDelta = terminalScriptFenetre.cbd.GetComponent<RectTransform>().sizeDelta;
            cbg.GetComponent<RectTransform>().sizeDelta = terminalScriptFenetre.cbg.GetComponent<RectTransform>().sizeDelta;
            chd.GetComponent<RectTransform>().sizeDelta = terminalScriptFenetre.chd.GetComponent<RectTransform>().sizeDelta;
            chg.GetComponent<RectTransform>().sizeDelta = terminalScriptFenetre.chg.GetComponent<RectTransform>().sizeDelta;

            cbd.GetComponent<Image>().sprite = terminalScriptFenetre.cbd.GetComponent<Image>().sprite;
            cbg.GetComponent<Image>().sprite = terminalScriptFenetre.cbg.GetComponent<Image>().sprite;
            chg.GetComponent<Image>().sprite = terminalScriptFenetre.chg.GetComponent<Image>().sprite;
            chd.GetComponent<Image>().sprite = terminalScriptFenetre.chd.GetComponent<Image>().sprite;

            ibd.GetComponent<RectTransform>().transform.localScale = terminalScriptFenetre.ibd.GetComponent<RectTransform>().transform.localScale;
            ibd.GetComponent<RectTransform>().anchoredPosition = terminalScriptFenetre.ibd.GetComponent<RectTransform>().anchoredPosition;

            cbd.GetComponent<Image>().preserveAspect = terminalScriptFenetre.cbd.GetComponent<Image>().preserveAspect;
            cbg.GetComponent<Image>().preserveAspect = terminalScriptFenetre.cbg.GetComponent<Image>().preserveAspect;
            chg.GetComponent<Image>().preserveAspect = terminalScriptFenetre.chg.GetComponent<Image>().preserveAspect;
            chd.GetComponent<Image>().preserveAspect = terminalScriptFenetre.chd.GetComponent<Image>().preserveAspect;

            chd.GetComponent<RectTransform>().transform.localScale = terminalScriptFenetre.chd.GetComponent<RectTransform>().transform.localScale;
            chg.GetComponent<RectTransform>().transform.localScale = terminalScriptFenetre.chg.GetComponent<RectTransform>().transform.localScale;
            chd.GetComponent<RectTransform>().anchoredPosition = terminalScriptFenetre.chd.GetComponent<RectTransform>().anchoredPosition;
            chg.GetComponent<RectTransform>().anchoredPosition = terminalScriptFenetre.chg.GetComponent<RectTransform>().anchoredPosition;



            // The remote indicator's colors follow the target skin.
            remoteBg.color = terminalScriptFenetre.remoteBg.color;
            remoteOutline.color = terminalScriptFenetre.remoteOutline.color;
            remoteTypeTXT.color = terminalScriptFenetre.remoteTypeTXT.color;

            // The shadow is re-sized because facteurOmbreX and facteurOmbreY may produce a
            // different size after reskinning.
            shadowRect.sizeDelta = new Vector2((openLargeur + facteurOmbreX) * scaleDownFactor, (openHauteur + facteurOmbreY) * scaleDownFactor);

            // If the reference title has no layout group, this one's layout group is switched off
            // and the anchors and position are copied by hand.
            if (windowTitleTXT.GetComponentInParent<HorizontalLayoutGroup>())
            {
                if (terminalScriptFenetre.windowTitleTXT.GetComponentInParent<HorizontalLayoutGroup>())
                {
                    windowTitleTXT.GetComponentInParent<HorizontalLayoutGroup>().enabled = true;
                }
                else
                {
                    windowTitleTXT.GetComponentInParent<HorizontalLayoutGroup>().enabled = false;
                    windowTitleTXT.GetComponent<RectTransform>().anchorMax = terminalScriptFenetre.windowTitleTXT.GetComponent<RectTransform>().anchorMax;
                    windowTitleTXT.GetComponent<RectTransform>().anchorMin = terminalScriptFenetre.windowTitleTXT.GetComponent<RectTransform>().anchorMin;
                    windowTitleTXT.GetComponent<RectTransform>().anchoredPosition = terminalScriptFenetre.windowTitleTXT.GetComponent<RectTransform>().anchoredPosition;
                }
            }

            // Top-left and bottom-left icons are shown on the Terminal skin and hidden through
            // zero scale elsewhere.
            if (_osTarget == OSTarget.Terminal)
            {
                ibg.transform.localScale = Vector3.one;
                ihg.transform.localScale = Vector3.one;
            }
            else
            {
                ibg.transform.localScale = Vector3.zero;
                ihg.transform.localScale = Vector3.zero;
            }
        }

        #region SBbarre

        public static void InitSbBarre(RectTransform _sbbarre)
        {
            // Stretches the given bar over its parent, with insets of 65 on the left, 30 on the
            // right and 8 at the top and bottom.
            _sbbarre.transform.localScale = new Vector3(1, 1, 1);
            _sbbarre.transform.localPosition = new Vector3(0, 0, 0);
            _sbbarre.anchorMin = new Vector2(0, 0);
            _sbbarre.anchorMax = new Vector2(1, 1);
            _sbbarre.pivot = new Vector2(0.5f, 0.5f);
            _sbbarre.offsetMin = new Vector2(65, 8);
            _sbbarre.offsetMax = new Vector2(-30, -8);
        }

        #endregion

        #endregion

        /// <summary>
        /// Returns the current multiplier, 1 at full size.
        /// </summary>
        public float GetReductionFactor()
        {
            return scaleDownFactor;
        }

        public Rect GetRect()
        {
            // The frame's local rect, whose height is 0 while the window is minimized.
            return rect.rect;
        }
    }
}
