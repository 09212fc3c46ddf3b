/*
 * Drives one character portrait in the phone-location panel. A static registry of all portraits
 * lets a change on a LyokoGuerrier recolour the matching portrait. Before any scene loads,
 * RegisterProgramsBridge installs two static callbacks on ProgramsBridge; each finds the portrait
 * for a character in liste and calls UpdateColor. SetPortrait assigns the character, sprite and
 * id, plays the appear animation and sets the first colour. UpdateColor chooses among four colours
 * and caches the choice in currentColor so it can skip repeat work. Clicks are routed to the
 * character's PhoneGuide, and UpdateDisplayedPortaits copies the global map's selection onto each
 * portrait's feedback object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.UI;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL
{
    public class PortraitPhoneLoc : MonoBehaviour
    {
        public Animator animator;
        public Image additive;

        /// <summary>
        /// Static, so it is shared by all instances and outlives scene loads until Raz_FromRestart
        /// clears it. Start adds each instance once.
        /// </summary>
        public static List<PortraitPhoneLoc> liste = new List<PortraitPhoneLoc>();
        public LyokoGuerrier lg;
        public Transform scriptPivot;
        public Button btn;
        public Image face;
        public int id;

        public PhoneColors currentColor=PhoneColors.normal;

        public GameObject selectionFeedback;
    
        /// <summary>
        /// BeforeSceneLoad runs once at startup, before the first scene's Awake calls, so both
        /// bridge callbacks exist before any portrait does.
        /// </summary>
        [RuntimeInitializeOnLoadMethod( RuntimeInitializeLoadType.BeforeSceneLoad )]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.portraitPhoneLocOnLwChangeListStatus=(_lg)=>OnLwChange_ListStatus(_lg);
            ProgramsBridge.portraitPhoneLocOnLwChangeBlockingStatus=(_lg)=>OnLwChange_BlockingStatus(_lg);
        }

        /// <summary>
        /// The Contains check stops the same instance from being listed twice. The portrait starts
        /// with its face image off and no selection feedback.
        /// </summary>
        private void Start()
        {
            if (!liste.Contains(this)){liste.Add(this);}
            face.enabled = false;
            selectionFeedback.SetActive(false);
        }
    
        public static void Raz_FromRestart()
        {
            liste.Clear();
        }
    
        /// <summary>
        /// Each enable resets the face to blue and currentColor to normal, so the next UpdateColor
        /// compares against normal rather than a stale cached colour.
        /// </summary>
        private void OnEnable()
        {
            face.color = ColorParameterList.instance.portraitPhoneBlue;
            currentColor = PhoneColors.normal;
        }

        /// <summary>
        /// The return inside the loop means only the first portrait whose lg matches is recoloured.
        /// If no portrait matches, nothing happens.
        /// </summary>
        public static void OnLwChange_ListStatus(LyokoGuerrier _lg)
        {
            foreach (PortraitPhoneLoc ppl in liste.Where((PortraitPhoneLoc ppl) => ppl.lg==_lg))
            {
                ppl.UpdateColor();
                return;
            }
        }

        public static void OnLwChange_BlockingStatus(LyokoGuerrier _lg)
        {
            foreach (PortraitPhoneLoc ppl in liste.Where((PortraitPhoneLoc ppl) => ppl.lg==_lg))
            {
                ppl.UpdateColor();
                return;
            }
        }

        #region displayColor
        /// <summary>
        /// Checks run in priority order: blocked is orange, active is green, dead is grey,
        /// otherwise blue. A match on the cached colour returns early without touching the image.
        /// For example, a character who is not lost and is off Earth becomes green even if not in
        /// the team, because the green test comes before the team test. Only orange and green hide
        /// the additive image.
        /// </summary>
        void UpdateColor()
        {
            if (lg==null){return;}
            if (lg.blockingProfile.GetBloqueur()!=null)
            {
                if (currentColor==PhoneColors.blocked)
                {
                    return;
                }
                face.color=ColorParameterList.instance.portraitPhoneOrange;
                additive.gameObject.SetActive(false);
                currentColor=PhoneColors.blocked;
                return;
            }
            if (!lg.IsPerdu() && (!lg.IsOnEarth() || lg.IsFront()))
            {
                if (currentColor == PhoneColors.lyoko)
                {
                    return;
                }
                face.color = ColorParameterList.instance.portraitPhoneGreen;
                additive.gameObject.SetActive(false);
                currentColor = PhoneColors.lyoko;
                return;
            }
            if (!lg.IsInTeam() || lg.IsPerdu() || lg.GetWorld()==WorldType.SWA || lg.GetLocation()==LocationProperty.scSolusRoom)
            {
                if (currentColor==PhoneColors.dead)
                {
                    return;
                }
                face.color=ColorParameterList.instance.portraitPhoneGrey;
                currentColor=PhoneColors.dead;
                return;
            }
            // Blue is reapplied only when the cached colour differs. The additive image is not
            // touched here.
            if (currentColor!=PhoneColors.normal)
            {
                face.color=ColorParameterList.instance.portraitPhoneBlue;
                currentColor=PhoneColors.normal;
            }
        }
        #endregion
        /// <summary>
        /// The sprite name is sps_phoneLocPortraits_ followed by the character. The button stays
        /// disabled. Layer -1 lets the Animator find the state by name, and time 0 restarts it.
        /// UpdateColor runs last, so it sees the new lg.
        /// </summary>
        public void SetPortrait(LyokoGuerrier newPortraitLG, int ID)
        {
            lg = newPortraitLG;
            id = ID; 
            face.sprite = SpriteSheet.GetByNameInSpritesheet(DataLoader.phoneLocPortraits_sp, "sps_phoneLocPortraits_" + lg.character);
            btn.enabled = false;
            animator.enabled = true;
            animator.Play("phonePortraitAppear", -1, 0);
            UpdateColor();
        }


        /// <summary>
        /// Feedback turns on only when the global map's selected object is this character's
        /// PhoneGuide, and a null selection turns all of it off. Every listed portrait needs a
        /// non-null lg, because lg.character is read here.
        /// </summary>
        public static void UpdateDisplayedPortaits()
        {
            foreach (PortraitPhoneLoc ppl in liste)
            {
                ppl.selectionFeedback.SetActive(GlobalMap3D.selectedGameObject!=null && GlobalMap3D.selectedGameObject== PhoneGuide.Get(ppl.lg.character.ToString()));
            }
        }
    
        #region Onclick 
        /// <summary>
        /// A lost or out-of-team character ignores clicks. Otherwise its guide is toggled with
        /// sound.
        /// </summary>
        public void OnClick()
        {
            if (lg.IsPerdu() || !lg.IsInTeam()){return;}
            PhoneGuide.Get(lg.character.ToString()).SelectOrDeselect(true);
        }
    
    
        /// <summary>
        /// Same rule as OnClick, but the caller chooses whether the toggle plays a sound.
        /// </summary>
        public static void SimulateClick(LyokoGuerrier _lw, bool _withSound)
        {
            if (_lw.IsPerdu() || !_lw.IsInTeam()){return;}
            PhoneGuide.Get(_lw.character.ToString()).SelectOrDeselect(_withSound);
        }
    
        /// <summary>
        /// Does nothing outside play mode. The selection is cleared only in Loc view; the telecom
        /// monitor reset and the guide resize run in every view.
        /// </summary>
        public static void RazLocPhone()
        {
            if (!Application.isPlaying){return;}
            if (ProgramsF.GetA_SC<PrgGMap>().mapViewType==GlobalMapViewType.Loc)
            {
                GlobalMap3D.SetSelectedObject(null);
            }
            ProgramsF.GetA_SC<PrgGMap>().graph.monitorTelecom.OnRazLocPhones();
            PhoneGuide.ResizeDownAll();
        }
        #endregion
    
    
    
    
        /// <summary>
        /// UsedImplicitly tells JetBrains analysis this method is reached without a direct call. It
        /// hands this portrait and its id to the telecom monitor's slide.
        /// </summary>
        [UsedImplicitly]
        public void AnmPortraitCallSlide()
        {
            ProgramsF.GetA_SC<PrgGMap>().graph.monitorTelecom.DoSlidePortrait(this,id);
        }
    }
}
