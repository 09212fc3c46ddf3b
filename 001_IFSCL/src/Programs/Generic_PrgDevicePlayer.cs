/*
 * Keeps a static list of every device-player program that has been initialised, so timer updates
 * and restart resets can reach all of them. Those two static entry points are placed in
 * ProgramsBridge after assemblies load. The generic subclass binds its TGraph component from the
 * window content. It also supplies neutral virtual defaults (not installing, no reader, undefined
 * selection, no playing program) for concrete players to override.
 */
using System.Collections.Generic;
using IFSCL.Cutscenes;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using UnityEngine;

namespace IFSCL.Programs
{
    public abstract class Generic_PrgDevicePlayer : ProgramsF
    {
        /// <summary>
        /// Unity runs this after assemblies load and before any scene. The delegates let code
        /// holding only ProgramsBridge call the two statics below. The 'new' modifier hides a base
        /// static of the same name.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static new void RegisterProgramsBridge()
        {
            ProgramsBridge.devicePlayerUpdateTimersFastAll = delegate ()
            {
                UpdateTimersFast_ALL();
            };
            ProgramsBridge.devicePlayerRazAllFromRestart = delegate ()
            {
                RazAll_FromRestart();
            };
        }
        public override void Init(params object[] args)
        {
            base.Init(args);
            // Each Init call appends, so initialising the same instance twice lists it twice and
            // UpdateTimersFast_ALL then updates it twice.
            genericPrgList.Add(this);
        }

        public static List<Generic_PrgDevicePlayer> genericPrgList = new List<Generic_PrgDevicePlayer>();
        public static void RazAll_FromRestart()
        {
            // After a restart the list is empty, and a program is reached by UpdateTimersFast_ALL
            // again only once Init runs for it.
            genericPrgList.Clear();
        }
        public static void UpdateTimersFast_ALL()
        {
            foreach (Generic_PrgDevicePlayer genericPrgDevicePlayer in genericPrgList)
            {
                genericPrgDevicePlayer.UpdateTimersFast();
            }
        }
    }
    public class Generic_PrgDevicePlayer<TGraph> : Generic_PrgDevicePlayer where TGraph : FGenericDevicePlayerPrefab
    {
        #region CommonREF
        public TGraph graph { get; private set; }
        public override void OnFContentCreated(FContentPrefab fenetreGameObject)
        {
            this.graph = fenetreGameObject.GetComponent<TGraph>();
            if (this.graph == null)
            {
                MSG.AffCriticalInfo(GetType().Name + " couldn't find graph " + typeof(TGraph).Name, null, true);
            }
            base.OnFContentCreated(fenetreGameObject);
        }
        #endregion

        #region IFSCL_GC - FGenericDevicePlayerPrefab

        public virtual bool IsInstalling()
        {
            return false;
        }



        /// <summary>
        /// Does no per-tick work unless a concrete player overrides it.
        /// </summary>
        public override void UpdateTimersFast()
        {
        }

        public virtual Lecteur GetLecteur()
        {
            return null;
        }
        /// <summary>
        /// True only when the reader has an overrideUnusable object and that object's own active
        /// flag is set.
        /// </summary>
        public bool GetLecteur_HasOvOn()
        {
            return this.GetLecteur().overrideUnusable != null && this.GetLecteur().overrideUnusable.gameObject.activeSelf;
        }

        public virtual void OnRemoveItem(bool tryCloseWindow = false)
        {
        }
        public virtual void SwitchProgram(CdContentType _programCodeType, bool _loadingDelay, bool ignorePROCEDURE)
        {
        }
        public virtual CdContentType GetSelectedType()
        {
            return CdContentType.undefined;
        }

        public virtual ProgramsF GetPlayingProgram()
        {
            return null;
        }
        #endregion
    }
}
