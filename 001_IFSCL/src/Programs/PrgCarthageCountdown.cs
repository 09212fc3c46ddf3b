/*
 * Shows the window for the countdown in VarG.scLyoko.mazeManager.CU_Maze and keeps its audio and
 * the GetBarretteJaune object in step with whether that countdown runs. OnGraphCreated picks one
 * of two layouts from a saved setting, and OnOpenCall sizes the window to match. Execution opens a
 * hidden window only when a shell is connected; on an open window it acts on the countdown itself.
 * Bridge delegates let other code ready, run, close or silence it.
 */
using UnityEngine;
using UnityEngine.Events;
using IFSCL;
using IFSCL.Save;

namespace IFSCL.Programs
{
    public class PrgCarthageCountdown : ProgramsF<FCarthageCountdownPrefab>
    {
        /// <summary>
        /// Set in OnGraphCreated to true when the saved countdownDesign value is 1; OnOpenCall
        /// reads it to choose the window size and countdown position.
        /// </summary>
        public bool variationActive;
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.carthageCountdownSetReadySC = delegate { ProgramsF.GetAByOS<PrgCarthageCountdown>().graph.SetCountdownReady(); };
            ProgramsBridge.carthageCountdownExecutionSC = delegate { ProgramsF.GetAByOS<PrgCarthageCountdown>().Execution(true, false); };
            // The coroutine is started only while the graph object is active, because Unity will
            // not start a coroutine on an inactive object; its handle is kept in
            // startCloseDelayCC.
            ProgramsBridge.carthageCountdownStartCloseDelaySC = delegate { FCarthageCountdownPrefab _g = ProgramsF.GetAByOS<PrgCarthageCountdown>().graph; if (_g.gameObject.activeSelf) { _g.startCloseDelayCC = _g.StartCoroutine(_g.StartCloseDelay()); } };
            ProgramsBridge.carthageCountdownCloseIfOpenSC = delegate { if (ProgramsF.GetAByOS<PrgCarthageCountdown>().IsOpen(false)) { ProgramsF.GetAByOS<PrgCarthageCountdown>().CloseWin(); } };
            ProgramsBridge.carthageCountdownStopAudioSC = delegate { ProgramsF.GetAByOS<PrgCarthageCountdown>().graph.audioSources[0].Stop(); };
        }

        public override void OnGraphCreated()
        {
            this.variationActive = SavedSettingsOptions.countdownDesign.currentValue == 1;
            // Exactly one of the two layouts is active at a time.
            graph.ensemble_basic.SetActive(!variationActive);
            graph.ensemble_variation.SetActive(variationActive);
        }
        public override void OnOpenCall()
        {
            // The variation layout uses a 700 by 400 window, and the basic layout uses 512 by 300.
            if (variationActive)
            {
                this.ChangerTailleOriginelle(700f, 400f, false, true);
            }
            else
            {
                this.ChangerTailleOriginelle(512f, 300f, false, true);
            }
            if (variationActive)
            {
                Rect rect = graph.GetComponent<RectTransform>().rect;
                rect.Set(0f, 0f, graph.ensemble_variation.GetComponent<RectTransform>().rect.size.x, graph.ensemble_variation.GetComponent<RectTransform>().rect.size.y);
                graph.UpdateCountdownPosToVariation(true);
            }
            else
            {
                Rect rect = graph.GetComponent<RectTransform>().rect;
                rect.Set(0f, 0f, graph.ensemble_basic.GetComponent<RectTransform>().rect.size.x, graph.ensemble_basic.GetComponent<RectTransform>().rect.size.y);
                graph.UpdateCountdownPosToVariation(false);
            }
        }

        public override void OnOpenStarted(bool direct)
        {
            // Opening while the maze countdown runs calls Launch, starts the audio and shows the
            // bar; otherwise the audio stops and the bar is hidden.
            if (VarG.scLyoko.mazeManager.CU_Maze.IsRunning())
            {
                VarG.scLyoko.mazeManager.CU_Maze.Launch();
                graph.audioSources[0].Play();
                graph.GetBarretteJaune().SetActive(true);
            }
            else
            {
                graph.audioSources[0].Stop();
                graph.GetBarretteJaune().SetActive(false);
            }
        }

        public override void OnMaximizedComplete()
        {
            // Runs after maximizing, so audio still playing while the countdown is idle gets
            // stopped.
            if(!VarG.scLyoko.mazeManager.CU_Maze.IsRunning())
            {
                graph.audioSources[0].Stop();
            }
        }

        public override void OnCloseStarted(bool direct = false)
        {
            
        }

        public override void Execution(bool _withErrorMessage = true, bool _direct = false)
        {
            // A hidden window opens only with a shell connected; otherwise the barreNoShell
            // anomaly is shown and nothing else happens.
            if(etat == IFSCL.OpenCloseStatus.Hidden)
            {
                if (VarG.scLyoko.IsShellConnected())
                {
                    OpenWin(_withErrorMessage, _direct);
                }
                else
                {
                    base.CompAnomalyString(AnomalyString.barreNoShell);
                    return;
                }
            }
            else if (VarG.scLyoko.mazeManager.CU_Maze.IsRunning())
            {
                // The window is already showing and the countdown runs, so Launch is called again
                // with audio and bar; when it is not running, it is Reset and the bar hidden,
                // leaving the audio as it was.
                VarG.scLyoko.mazeManager.CU_Maze.Launch();
                graph.audioSources[0].Play();
                graph.GetBarretteJaune().SetActive(true);
            }
            else
            {
                VarG.scLyoko.mazeManager.CU_Maze.Reset();
                graph.GetBarretteJaune().SetActive(false);
            }
        }
    }
}
