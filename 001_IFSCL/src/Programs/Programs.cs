using System;
using UnityEngine;

namespace IFSCL.Programs
{

    // ==================== HELPERS ====================
    // Circuit activité centralisé (état, demarrer/terminer/interrompre, dispatch OSTarget).
    // Réutilisable pour research, polymerization, virtualisation, operation, etc.

    /// <summary>Kind : si aucun label custom ne matche, détermine le préfixe affiché
    /// via <c>MSG.GetState("{kind}X{Started|Completed|Stopped|InProgress}")</c> (replace "[X]" par label)
    /// ou bien le style procedure si kind == procedure.</summary>
    public class ProgramActivity
    {
        private readonly ProgramsF owner;
        private readonly IFSCL.OSTarget fixedOs;
        private readonly Func<string> labelGetter;
        private readonly ActivityKind kind;

        /// <summary>
        /// The state starts as notStarted and can only be changed through SetState.
        /// </summary>
        public ActivityState state { get; private set; } = ActivityState.notStarted;

        /// <summary>Declenche apres chaque SetState(_s) dans ActivityState.</summary>
        public event Action<ActivityState> OnStateChanged;

        /// <summary>
        /// With this constructor fixedOs keeps its default value. Messages reach the owner's
        /// terminal unless an explicit OS is passed in.
        /// </summary>
        public ProgramActivity(ProgramsF _owner, ActivityKind _kind = ActivityKind.research, Func<string> _labelGetter = null)
        {
            owner = _owner;
            kind = _kind;
            labelGetter = _labelGetter;
        }

        /// <summary>
        /// This constructor has no owner, so every message goes to fixedOs, and a null labelGetter
        /// makes GetLabel return an empty string.
        /// </summary>
        public ProgramActivity(IFSCL.OSTarget _fixedOs, ActivityKind _kind, Func<string> _labelGetter)
        {
            owner = null;
            fixedOs = _fixedOs;
            kind = _kind;
            labelGetter = _labelGetter;
        }

        /// <summary>Accesseur court pour conditions d'activation. Pas d'appel MSG.</summary>
        public bool IsRunning() => state == ActivityState.running;

        /// <summary>Résout le label affiché via labelGetter ?? nom traduit de la fenêtre du owner.</summary>
        public string GetLabel()
        {
            if (labelGetter != null)
                return labelGetter();
            return owner != null ? owner.GetFenetre_TranslatedName() : "";
        }

        /// <summary>Ecriture d'un message dans le terminal du owner, ou sur l'OS cible (override ou fixedOs).</summary>
        private void Print(string _msg, MSGcolor _color, IFSCL.OSTarget _osOverride = default(IFSCL.OSTarget))
        {
            // Printing goes to the owner's terminal only when there is an owner and no OS override
            // was given. An override, or having no owner, routes the text to
            // MSG.PrintText_OnCurrent on that target. The override wins over fixedOs.
            if (owner != null && _osOverride == default(IFSCL.OSTarget))
                owner.PrintText(_msg, _color, default(ReadmeCat));
            else
                MSG.PrintText_OnCurrent(_msg, _color, _osOverride != default(IFSCL.OSTarget) ? _osOverride : fixedOs, default(ReadmeCat));
        }

        /// <summary>Construit <c>label:procedure procedureWord</c> avec le mot traduit par la clé <c>_wordId</c>.</summary>
        private string ProcedureMsg(string _wordId)
        {
            return GetLabel() + VarG.twoPoints + MSG.GetWord("procedure") + " " + MSG.GetWord(_wordId);
        }

        /// <summary>Compose le message d'état via <c>MSG.GetState(kind + "X" + suffix)</c> et remplace le token "[X]" par le label cible.</summary>
        private string StateMsg(string _suffix)
        {
            // The state key is built from the kind's enum name. For example, research with
            // "Started" looks up "researchXStarted", and every "[X]" in the result is replaced by
            // the label.
            return MSG.GetState(kind.ToString() + "X" + _suffix).Replace("[X]", GetLabel());
        }

        /// <summary>Met à jour l'état de l'activité ET invoque OnStateChanged.</summary>
        private void SetState(ActivityState _s)
        {
            state = _s;
            OnStateChanged?.Invoke(_s);
        }

        /// <summary>Tente une première init : renvoie <c>true</c> si le passage à running est autorisé, sinon <c>false</c> (avec MsgInProgress si withMsg).</summary>
        public bool Start(bool withMsg = true, IFSCL.OSTarget _os = default(IFSCL.OSTarget))
        {
            // A second Start while running never changes the state or fires OnStateChanged. It
            // only warns, so callers must check the returned bool.
            if (IsRunning())
            {
                if (withMsg)
                    MsgInProgress();

                return false;
            }

            // The state is set before printing, so OnStateChanged handlers already see running
            // when the start message appears.
            SetState(ActivityState.running);

            if (withMsg)
                Print(kind == ActivityKind.procedure ? ProcedureMsg("init") : StateMsg("Started"), MSGcolor.start, _os);

            return true;
        }

        /// <summary>Termine l'activité avec message. No-op silencieux si elle n'est pas running.</summary>
        public void Complete(bool withMsg = true)
        {
            // Completing or interrupting is only valid from running. In any other state, including
            // completed, the call does nothing and fires no event.
            if (!IsRunning())
                return;

            SetState(ActivityState.completed);

            if (withMsg)
            {
                Print(kind == ActivityKind.procedure ? ProcedureMsg("completed") : StateMsg("Completed"), MSGcolor.start);
            }
        }

        /// <summary>Interrompt l'activité avec message. No-op silencieux si elle n'est pas running.</summary>
        public void Interrupt(bool withMsg = true)
        {
            if (!IsRunning())
                return;

            SetState(ActivityState.interrupted);

            if (withMsg)
            {
                Print(kind == ActivityKind.procedure ? ProcedureMsg("cancelled") : StateMsg("Stopped"), MSGcolor.start);
            }
        }

        /// <summary>Réinitialise l'état sans envoyer de message.</summary>
        /// <param name="running">Remet l'activité en running au lieu de notStarted</param>
        public void ResetSilently(bool running = false)
        {
            // This always fires OnStateChanged, even when the state does not change, and it
            // bypasses the running guard that Start applies.
            SetState(running ? ActivityState.running : ActivityState.notStarted);
        }

        /// <summary>Renvoie true si l'activité est running (et affiche MsgInProgress si withMsg), sinon false.</summary>
        public bool BlockIfRunning(bool withMsg = true)
        {
            if (!IsRunning())
                return false;

            if (withMsg)
                MsgInProgress();

            return true;
        }

        /// <summary>Inverse de BlockIfRunning : renvoie true si l'activité est running ; sinon affiche MsgNotStarted (si withMsg) et renvoie false.</summary>
        public bool RequireRunning(bool withMsg = true)
        {
            if (IsRunning())
                return true;

            if (withMsg)
                MsgNotStarted();

            return false;
        }

        /// <summary>Message : une autre instance tente de démarrer la même activité alors qu'elle est déjà running.</summary>
        public void MsgInProgress()
        {
            if (kind == ActivityKind.procedure)
            {
                Print(ProcedureMsg("enCours"), MSGcolor.info);
            }
            else
            {
                // Outside procedures, the in-progress text is prefixed with the unavailable marker
                // and shown as a warning. Procedures show it as info without the prefix.
                Print(VarG.twoPointsIndispo + StateMsg("InProgress"), MSGcolor.warning);
            }
        }

        /// <summary>Message : tentative d'usage d'une fonction nécessitant l'activité running alors qu'elle ne l'est pas.</summary>
        public void MsgNotStarted()
        {
            if (kind == ActivityKind.procedure)
            {
                Print(ProcedureMsg("noinit"), MSGcolor.warning);
            }
            else
            {
                // This builds the text from the plain "noinit" word rather than a state key, so no
                // "[X]" replacement is needed here.
                Print(GetLabel() + VarG.twoPoints + MSG.GetWord("noinit"), MSGcolor.warning);
            }
        }

        /// <summary>Message : procédure deja en cours (init au lieu de started) ou opération deja demarree.</summary>
        public void MsgAlreadyStarted()
        {
            if (kind == ActivityKind.procedure)
            {
                Print(GetLabel() + VarG.twoPoints + MSG.GetWord("procedure") + " " + MSG.GetWord("deja") + " " + MSG.GetWord("init"), MSGcolor.info);
            }
            else
            {
                Print(GetLabel() + VarG.twoPoints + MSG.GetSentence("operationAlreadyStarted"), MSGcolor.warning);
            }
        }

        /// <summary>Renvoie le texte « en cours » de l'activité sans l'afficher.</summary>
        public string StringInProgress()
        {
            // This returns the same text MsgInProgress prints for a procedure, but without the
            // unavailable prefix used for other kinds.
            if (kind != ActivityKind.procedure)
            {
                return StateMsg("InProgress");
            }

            return ProcedureMsg("enCours");
        }
    }

    public abstract class ProgramsF<TGraph> : ProgramsF where TGraph : FContentPrefab
    {

        public TGraph graph { get; private set; }

        /// <summary>Résout le graph typé depuis le contenu de fenêtre créé.</summary>
        public override void OnFContentCreated(FContentPrefab fenetreGameObject)
        {
            // A missing TGraph component is only reported, not thrown. graph stays null and the
            // base handler still runs, so users of graph must handle null.
            graph = fenetreGameObject.GetComponent<TGraph>();

            if (graph == null)
                MSG.AffCriticalInfo(GetType().Name + " couldn't find graph " + typeof(TGraph).Name);

            // The base handler is called after graph is assigned, so anything it triggers can
            // already read the typed graph.
            base.OnFContentCreated(fenetreGameObject);
        }

    }
}
