/*
 * Shows anomaly messages in a pool of anomaly windows, one window per message, each pool split by
 * OS target. Each window adds itself to the static liste when its graph is created. The static
 * Execute entry points translate or compose the text. They then take the first closed window whose
 * osTarget matches, set its readme link, open it, write the text into it and echo a text through
 * MSG.PrintText_OnCurrent. When no closed window matches, the message is dropped and only a log
 * line is written. Most entry points end in ContinuerComposite, which skips everything during a
 * restart and redirects SuperComputer messages to the Laptop when the laptop is plugged in.
 */
using UnityEngine;
using IFSCL.UI;
using System.Linq;
using System.Collections.Generic;
using IFSCL;
using System;

using IFSCL.Programs;

//Anomaly Window contains the code to manage the anomaly window displays and the texts

namespace IFSCL.Programs
{
    public class PrgAnomaly : ProgramsF<FAnomalyPrefab>
    {
        /// <summary>
        /// Unity runs this at SubsystemRegistration, before the first scene loads, so the
        /// ProgramsBridge delegates are assigned before scene objects can use them.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        private static void RegisterProgramsBridge()
        {
            // The lambdas only pick overloads. A text plus an OS target reaches the single-string
            // ExecuteComposite with no readme category.
            ProgramsBridge.anomalyExecuteCompositeStr = (_t, _os) => ExecuteComposite(_t, _os);
            ProgramsBridge.anomalyExecuteCompositeStr2 = (_t1, _t2, _os) => ExecuteComposite(_t1, _t2, _os);
            ProgramsBridge.anomalyExecuteComposite = (_a, _os) => ExecuteComposite(_a, _os);
            ProgramsBridge.anomalyExecuteSentence = (_s, _indispo, _os) => ExecuteSentence(_s, _indispo, _os);
            // This four-argument form is the only bridge route that passes a readme category into
            // the two-string overload.
            ProgramsBridge.anomalyExecuteCompositeStr2Cat = (_a, _b, _os, _cat) => ExecuteComposite(_a, _b, _os, _cat);
            ProgramsBridge.anomalyExecuteCompositeWord = (_w, _os) => ExecuteCompositeWord(_w, _os);
        }

        public bool isAnimatingSizes;
        /// <summary>
        /// Keeps the graph's RectTransform size as captured in OnGraphCreated, and stays zero until
        /// then.
        /// </summary>
        public Vector2 baseSize = Vector2.zero;

        /// <summary>
        /// Holds every registered anomaly window. Registration order decides which free window a
        /// message lands in, because the search takes the first match.
        /// </summary>
        public static List<PrgAnomaly> liste = new List<PrgAnomaly>();

        /// <summary>
        /// After clearing, windows are found again only when OnGraphCreated runs for them, since
        /// that is the only place that adds to liste.
        /// </summary>
        public static void RazALL()
        {
            liste.Clear();
        }

        public override void OnGraphCreated()
        {
            baseSize = graph.GetComponent<RectTransform>().sizeDelta;
            liste.Add(this);
        }

        public override void OnOpenCall()
        {
            // The stat is counted when opening is requested, once per window opened.
            EndGameStats.localStats.anomalyCaused++;
        }

        public override void OnOpenFinished(bool direct)
        {
            // The graph's timer starts only after the opening has finished, not when the open call
            // is made.
            graph.StartTimer();
        }

        public override void OnClockTimeSkip()
        {
            // A clock time skip closes any open anomaly window, calling CloseWin with true.
            CloseWin(true);
        }

        public override void OnCloseStarted(bool direct = false)
        {
        }
        /// <summary>
        /// Translates a sentence key through MSG.GetSentence. withIndispo prepends
        /// VarG.twoPointsIndispo. This path has no restart check and no Laptop redirection, so
        /// _osTarget is used exactly as given.
        /// </summary>
        public static void ExecuteSentence(string sentenceToTranslate, bool withIndispo, OSTarget _osTarget = OSTarget.scOs, ReadmeCat readmeCat = ReadmeCat.NONE)
        {
            Debug.Log("callAnomaly " + sentenceToTranslate);

            PrgAnomaly currentWin = null;

            // The break stops the loop after the first closed window with a matching target, so at
            // most one window opens per call.
            foreach (PrgAnomaly pr in liste.Where(t => t.osTarget == _osTarget && t.etat == OpenCloseStatus.CLOSED))
            {
                currentWin = pr;
                currentWin.graph.latestReadmeLink = readmeCat;
                currentWin.OpenWin(false, false);
                Debug.Log("ouvertureAnomaly " + sentenceToTranslate);
                break;
            }
            // A null window means every window for this target is already open or opening, so the
            // message is not shown.
            if (currentWin == null)
            {
                Debug.Log("non affichage - aucune fenêtre d'anomalie libre trouvée");
                return;
            }

            string realAff;
            if (withIndispo == true)
                realAff = VarG.twoPointsIndispo + MSG.GetSentence(sentenceToTranslate);
            else realAff = MSG.GetSentence(sentenceToTranslate);

            currentWin.graph.descriptionTXT.text = realAff;
            MSG.PrintText_OnCurrent(realAff);
        }
        /// <summary>
        /// Both strings are used as given, untranslated. The SuperComputer target is redirected to
        /// the Laptop here as in ContinuerComposite.
        /// </summary>
        public static void ExecuteComposite(string translatedReport, string translatedReport2, OSTarget _osTarget = OSTarget.scOs, ReadmeCat readmeCat = ReadmeCat.NONE)
        {
            if (_osTarget == OSTarget.SuperComputer && RealWorld.PupitreSc.instance.laptopPlugged == true)
                _osTarget = OSTarget.Laptop;

            Debug.Log("callAnomaly " + translatedReport + translatedReport2);

            PrgAnomaly currentWin = null;

            foreach (PrgAnomaly pr in liste.Where(t => t.osTarget == _osTarget && t.etat == OpenCloseStatus.CLOSED))
            {
                currentWin = pr;
                currentWin.graph.latestReadmeLink = readmeCat;
                currentWin.OpenWin(false, false);
                Debug.Log("ouvertureAnomaly " + translatedReport);
                break;
            }
            if (currentWin == null)
            {
                Debug.Log("non affichage - aucune fenêtre d'anomalie libre trouvée");
                return;
            }

            // With a second part, the window shows two lines while the printed text joins them
            // with a space. For example "A" and "B" give "A\nB" in the window and "A B" when
            // printed.
            if (translatedReport2 != "")
            {
                currentWin.graph.descriptionTXT.text = translatedReport + "\n" + translatedReport2;
                MSG.PrintText_OnCurrent(translatedReport + " " + translatedReport2);
            }
            else
            {
                currentWin.graph.descriptionTXT.text = translatedReport;
                MSG.PrintText_OnCurrent(translatedReport);
            }
        }

        public static void ExecuteComposite(string _text, OSTarget _osTarget = OSTarget.scOs, ReadmeCat readmeCat = ReadmeCat.NONE)
        {
            // The same text serves both as the window text and as the printed text.
            ContinuerComposite(_text, _text, _osTarget, readmeCat);
        }

        public static void ExecuteCompositeWord(string _word, OSTarget _osTarget, ReadmeCat readmeCat = ReadmeCat.NONE)
        {
            // The word is translated once for each argument, so the window and the printed output
            // get the same translation.
            ContinuerComposite(MSG.GetWord(_word), MSG.GetWord(_word), _osTarget, readmeCat);
        }

        public static void ExecuteComposite(AnomalyString _anomaly, OSTarget _osTarget = OSTarget.scOs, ReadmeCat readmeCat = ReadmeCat.NONE)
        {
            // Default categories apply only when the caller passed NONE. An explicit category
            // always wins, and anomalies not listed keep NONE.
            if (readmeCat == ReadmeCat.NONE)
            {
                switch (_anomaly)
                {
                    case AnomalyString.disableEmergencySystem:
                    case AnomalyString.regenEmergencySystem:
                        readmeCat = ReadmeCat.CARTHAGE;
                        break;

                    case AnomalyString.no_Link:
                        readmeCat = ReadmeCat.GAMECOMM;
                        break;
                }
            }
            // The enum member's name is the lookup key for the anomaly text.
            ContinuerComposite(MSG.GetAnomaly(_anomaly.ToString()), MSG.GetAnomaly(_anomaly.ToString()), _osTarget, readmeCat);
        }


        /// <summary>
        /// Fills the "[X]" token of the "query_X" template with the translated query. A non-empty
        /// result becomes the second line under the window's translated name, so name "W" and text
        /// "T" give "W\nT" on screen and "W T" when printed. An empty result skips actionF and
        /// sends "\n" and " ".
        /// </summary>
        public static void ExecuteQueryFast(AnomalyString _query, ProgramsF actionF, OSTarget _osTarget, ReadmeCat readmeCat = ReadmeCat.NONE)
        {
            string tempString = MSG.GetAnomaly("query_X").Replace("[X]", MSG.GetAnomaly(_query));
            string tempString2 = "";
            if (tempString != "")
            {
                tempString2 = tempString;
                tempString = actionF.GetFenetre_TranslatedName();
            }
            ContinuerComposite(tempString + "\n" + tempString2, tempString + " " + tempString2, _osTarget, readmeCat);
        }

        public static void ExecuteQuery(AnomalyString _query, ProgramsF actionF, OSTarget _osTarget, ReadmeCat readmeCat = ReadmeCat.NONE)
        {
            // Same layout as ExecuteQueryFast, but the query text is used without the template.
            string tempString = MSG.GetAnomaly(_query);
            string tempString2 = "";
            if (tempString != "")
            {
                tempString2 = tempString;
                tempString = actionF.GetFenetre_TranslatedName();
            }
            ContinuerComposite(tempString + "\n" + tempString2, tempString + " " + tempString2, _osTarget, readmeCat);
        }

        public static void ExecuteDetailled(OSTarget _osTarget, string wordToTranslate, ProgramsF actionF, bool alreadyTranslated = false, TimeSpan timeSpan = default, ReadmeCat readmeCat = ReadmeCat.NONE)
        {
            string tempString=wordToTranslate;
            // With alreadyTranslated true, wordToTranslate is shown as given.
            if (alreadyTranslated == false)
                tempString = MSG.GetWord(wordToTranslate);
            string tempString2 = "";
            if (tempString != "")
            {
                tempString2 = tempString;
                tempString = actionF.GetFenetre_TranslatedName();
                // A nonzero timeSpan replaces the second line with the "timeleft" word and an
                // hh:mm:ss clock. For example 1h 2m 3s gives "01:02:03". Hours is the hour
                // component only, so 25 hours shows as "01".
                if (timeSpan != TimeSpan.Zero)
                {
                    Debug.Log("timeSpan.Hours " + timeSpan.Hours);
                    tempString2 = String.Format("{0} {1:00}:{2:00}:{3:00}", MSG.GetWord("timeleft"), timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
                }
            }
            ContinuerComposite(tempString + "\n" + tempString2, tempString + " " + tempString2, _osTarget, readmeCat);
        }



        /// <summary>
        /// _txt goes into the window and _aff goes to MSG.PrintText_OnCurrent, which lets callers
        /// print a one-line form of a two-line display.
        /// </summary>
        public static void ContinuerComposite(string _txt, string _aff, OSTarget _osTarget, ReadmeCat readmeCat = ReadmeCat.NONE)
        {
            // Messages raised while a restart is in progress are dropped before any window is
            // touched.
            if (RAZ.isRestarting)
                return;
            Debug.Log("callAnomaly " + _txt);

            // While the laptop is plugged into the console, SuperComputer messages go to the
            // Laptop's windows.
            if (_osTarget == OSTarget.SuperComputer && RealWorld.PupitreSc.instance.laptopPlugged == true)
                _osTarget = OSTarget.Laptop;
            // The return inside the loop means only the first free matching window is used.
            foreach (PrgAnomaly pr in liste.Where(t => t.osTarget == _osTarget && t.etat == OpenCloseStatus.CLOSED))
            {
                pr.graph.latestReadmeLink = readmeCat;
                pr.OpenWin(false, false);
                Debug.Log("ouvertureAnomaly " + _txt);
                pr.graph.descriptionTXT.text = _txt;
                MSG.PrintText_OnCurrent(_aff);
                return;
            }
            // Reached only when no closed window exists for the target, so the message is lost.
            Debug.Log("no display - no available anomaly window found");
        }
    }
}
