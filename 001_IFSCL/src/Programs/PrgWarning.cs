/*
 * Shows warning popups from a pool of windows, each tied to one OS target. Every window joins the
 * static list when its graph is created. ExecuteComposite, also reachable through the bridge,
 * fills the first closed window for the target OS; when none is free, the warning is only logged.
 * Each opening counts toward the warnings statistic, and a clock time skip closes the window.
 */
using System.Collections.Generic;
using System.Linq;
using IFSCL.RealWorld;
using IFSCL.UI;
using UnityEngine;
namespace IFSCL.Programs
{
    public class PrgWarning : ProgramsF<FWarningPrefab>
    {
        public static List<PrgWarning> liste=new List<PrgWarning>();
        public Vector2 baseSize = Vector2.zero;
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.warningExecuteComposite = delegate(string t, OSTarget os, ReadmeCat cat)
            {
                ExecuteComposite(t, os, cat);
            };
        }
        public static void RazALL()
        {
            liste.Clear();
        }

        public override void OnGraphCreated()
        {
            // The prefab's initial size is captured once, when its graph is created.
            baseSize = graph.GetComponent<RectTransform>().sizeDelta;
            liste.Add(this);
        }

        public override void OnOpenCall()
        {
            EndGameStats.localStats.warningCaused++;
        }

        public override void OnClockTimeSkip()
        {
            CloseWin(true);
        }

        
        public override void OnCloseStarted(bool direct = false)
        {
        }

        public static void ExecuteComposite(string _text,OSTarget _osTarget,ReadmeCat readmeCat)
        {
            ContinuerComposite(_text,_text,_osTarget,readmeCat);
        }

        public static void ContinuerComposite(string _txt,string _aff,OSTarget _osTarget,ReadmeCat readmeCat=ReadmeCat.none)
        {
            if (RAZ.isRestarting)
                return;
            Debug.Log("callWarning " + _txt);
            // Warnings aimed at the Lyoko Guardians OS are shown on the laptop instead while the
            // laptop is plugged in.
            if (_osTarget ==OSTarget.lyokoGuardians)
                if (PupitreSc.instance.laptopPlugged)
                    _osTarget= OSTarget.laptop;
          
            // Only the first closed window for the target is used; the text is set after OpenWin,
            // and open windows are never overwritten.
            foreach (var p in liste.Where(t => t.osTarget == _osTarget && t.etat == OpenCloseStatus.isClosed))
            {
                p.graph.latestReadmeLink = readmeCat;
                p.OpenWin(false, false);
                Debug.Log("openWarning " + _txt);
                p.graph.descriptionTXT.text = _txt;
                return;
            }
            Debug.Log("no display - no available warning window found");
        }
    }
}
