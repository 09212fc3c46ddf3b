/*
 * Keeps a global registry of named procedures, each a single on/off flag with console messages for
 * its transitions. Every constructed Procedure is appended to the static liste, which the debug
 * lambda and save loading both walk. Initialiser, Stopper and Terminer act only on a real state
 * change: they print their message and then raise OnStateChangeDelegate.
 * DesactiverFromGestionnaire and LoadFromGameSave set the flag silently and raise nothing.
 */
using IFSCL.VirtualWorld;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using IFSCL.Save;

namespace IFSCL.Programs
{
    public class Procedure
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            // Registered before the first scene loads, so the bridge can list procedures whenever
            // it is asked. With none active it returns an empty string; otherwise it returns one
            // white-tagged line per active procedure.
            ProgramsBridge.proceduresActiveDebugList = () =>
            {
                string r = "";
                foreach (var procedure in liste)
                {
                    if (procedure.IsActivated())
                        r += "<color=white>" + "procedure " + procedure.displayName + "</color>" + VarG.twoPoints + " ON\n";
                }

                return r;
            };
        }

        public delegate void OnStateChangingDelegate();

        public bool etat;
        /// <summary>
        /// Holds every instance ever constructed. Entries are added in the constructor and never
        /// removed here, so constructing the same ProcedureG twice yields two entries.
        /// </summary>
        public static List<Procedure> liste = new List<Procedure>();
        public ProcedureG typeP;
        public string displayName = "noName";

        public Procedure(ProcedureG _typeP)
        {
            typeP = _typeP;

            // Only the fenleren procedure uses a localized window title, and the others show their
            // enum name.
            if (_typeP == ProcedureG.fenleren)
                displayName = MSG.GetWindowTitleName(typeP.ToString());
            else
                displayName = _typeP.ToString();

            etat = false;

            liste.Add(this);
        }

        public bool IsActivated()
        {
            return etat;
        }

        /// <summary>
        /// Clears the flag with no message and no OnStateChangeDelegate call, unlike Stopper and
        /// Terminer.
        /// </summary>
        public void DesactiverFromGestionnaire()
        {
            etat = false;
        }

        public string StringEnCours()
        {
            return displayName + VarG.twoPoints + MSG.GetWord("procedure") + " " + MSG.GetWord("enCours");
        }

        public void Msg_pas_init()
        {
            MSG.PrintText_OnCurrent(displayName + VarG.twoPoints + MSG.GetWord("procedure") + " " + MSG.GetWord("noinit"), MSGcolor.red, OSTarget.none, ReadmeCat.nulle);
        }

        public void Initialiser(OSTarget osTarget = OSTarget.none)
        {
            // When already running it returns with no message and no event, so callers that want
            // feedback call Msg_deja_init themselves.
            if (etat) return;

        

            etat = true;
            MSG.PrintText_OnCurrent(displayName + VarG.twoPoints + MSG.GetWord("procedure") + " " + MSG.GetWord("init"), MSGcolor.orange, osTarget, ReadmeCat.nulle);
           
            OnStateChangeDelegate?.Invoke();
        }

        public void Msg_deja_init()
        {
            MSG.PrintText_OnCurrent(displayName + VarG.twoPoints + MSG.GetWord("procedure") + " " + MSG.GetWord("deja") + " " + MSG.GetWord("init"), MSGcolor.normal, OSTarget.none, ReadmeCat.nulle);
        }

        public void Msg_en_cours()
        {
            MSG.PrintText_OnCurrent(displayName + VarG.twoPoints + MSG.GetWord("procedure") + " " + MSG.GetWord("enCours"), MSGcolor.normal, OSTarget.none, ReadmeCat.nulle);
        }

       

        /// <summary>
        /// Stopper and Terminer differ only in the word printed (cancelled versus completed). Both
        /// do nothing when the procedure is inactive, and withMSG=false suppresses only the
        /// message, not the event.
        /// </summary>
        public void Stopper(bool withMSG=true)
        {
            if (!etat) return;

            etat = false;
            if (withMSG)
                MSG.PrintText_OnCurrent(displayName + VarG.twoPoints + MSG.GetWord("procedure") + " " + MSG.GetWord("cancelled"), MSGcolor.orange, OSTarget.none, ReadmeCat.nulle);

            OnStateChangeDelegate?.Invoke();

        }

        /// <summary>
        /// Subscribers hear about transitions from Initialiser, Stopper and Terminer, but not from
        /// DesactiverFromGestionnaire or LoadFromGameSave.
        /// </summary>
        public event OnStateChangingDelegate OnStateChangeDelegate;



        public void Terminer(bool withMSG=true)
        {
            if (!etat) return;

            etat = false;
            if(withMSG)
                MSG.PrintText_OnCurrent(displayName + VarG.twoPoints + MSG.GetWord("procedure") + " " + MSG.GetWord("completed"), MSGcolor.orange, OSTarget.none, ReadmeCat.nulle);
   
            OnStateChangeDelegate?.Invoke();


        }
        #region Save

        public static void LoadFromGameSave(ProgramsFData data)
        {
            if (data == null) return;
            foreach (var procedure in liste)
            {
                // A procedure whose enum value is missing from the save gets TryGetValue's default
                // of false, so it loads as inactive. The state is assigned directly, so no message
                // or event fires.
                data.proceduresStates.TryGetValue((int)procedure.typeP, out bool value);
                procedure.etat = value;
            }
        }

        #endregion
    }
}
