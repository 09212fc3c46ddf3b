/*
 * Keeps a pool of resolve windows. ExecutionMultiple opens the first closed window on the
 * requested OS, then sets its color and, optionally, its title config. Closing resets the color to
 * `green`, so isThereYellowOpened reports a yellow window only until that window starts closing.
 */
using System.Collections.Generic;
using IFSCL;
using UnityEngine;

namespace IFSCL.Programs
{
    public class PrgResolve : ProgramsF<FResolvePrefab>
    {
        public static List<PrgResolve> liste = new List<PrgResolve>();
        /// <summary>
        /// Global switch: while false, ExecutionMultiple opens nothing.
        /// </summary>
        public static bool activation = true;

        /// <summary>
        /// Sometimes, the resolve window should change its title to fit its usage.
        /// When it's NONE, the default title is used instead.
        /// </summary>
        public ProgramConfigName multipleWindowName = ProgramConfigName.NONE;
        /// <summary>
        /// The color name given to the last ExecutionMultiple call. It is reset to `green` in
        /// OnCloseStarted.
        /// </summary>
        public string colorT = "green";

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.resolveIsThereYellowOpened = () => isThereYellowOpened();
            ProgramsBridge.resolveExecutionMultiple = (OSTarget _os, string _color, ProgramConfigName _cfg) => ExecutionMultiple(_os, _color, _cfg);
        }

        public static void RazALL()
        {
            liste.Clear();
        }

        public override void OnGraphCreated()
        {
            liste.Add(this);
        }


        public override void OnOpenCall()
        {
            graph.icon_yellow.SetActive(false);
            graph.icon_blue.SetActive(false);
            graph.icon_green.SetActive(false);
            graph.icon_purple.SetActive(false);
        }

        /// <summary>
        /// Scans every window in the pool, whatever its OS, for the color `yellow`.
        /// </summary>
        public static bool isThereYellowOpened()
        {
            foreach (PrgResolve a in liste)
            {
                if (a.colorT == "yellow")
                {
                    return true;
                }
            }
            return false;
        }

        public override string GetDynamicTitleName()
        {
            if (multipleWindowName != ProgramConfigName.NONE)
            {
                // Passes the config's enum name as the title key. The NONE case falls back to the
                // RESOLVE title.
                return MSG.GetWindowTitleName(multipleWindowName.ToString());
            }
            return MSG.GetWindowTitleName(ProgramConfigName.RESOLVE);
        }

        public override void OnOpenFinished(bool direct)
        {
            graph.startTimer();
        }

        public override void OnCloseStarted(bool direct = false)
        {
            colorT = "green";
        }

        public override void OnCloseFinished()
        {
            graph.razTimer();
        }

        public static void ExecutionMultiple(OSTarget _osTarget, string color, ProgramConfigName _multipleWindowName = ProgramConfigName.NONE)
        {
            Debug.Log("CallResolveWindow " + color);
            if (activation)
            {
                for (int i = 0; i < liste.Count; i++)
                {
                    if (liste[i].osTarget == _osTarget && liste[i].etat == OpenCloseStatus.CLOSED)
                    {
                        // A NONE argument leaves any earlier title config in place, and none of
                        // the shown close handlers clears it.
                        if (_multipleWindowName != ProgramConfigName.NONE)
                        {
                            liste[i].multipleWindowName = _multipleWindowName;
                        }
                        // Opens first, then applies the color to both the field and the graph.
                        // UpdateName comes last so that the title reflects the multipleWindowName
                        // set above. If no window on that OS is closed, nothing opens.
                        liste[i].OpenWin();
                        liste[i].colorT = color;
                        liste[i].graph.SetColor(color);
                        liste[i].UpdateName();
                        return;
                    }
                }
            }
        }
    }
}
