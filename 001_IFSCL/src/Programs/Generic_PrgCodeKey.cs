/*
 * Base for programs whose window drives a code-key graph component. When the window content is
 * created, the TGraph component is looked up once and stored in graph. Opening turns off the
 * graph's inverse arrows and clears its target, and both opening and closing stop the graph.
 * SetTarget hands a character to the graph only when IsTargetAcceptable passes, so a subclass
 * narrows the allowed targets by overriding that one check.
 */
using IFSCL.Cutscenes;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs
{
    /// <summary>
    /// Non-generic base, so other code can hold or test for any code-key program without naming its
    /// TGraph.
    /// </summary>
    public abstract class Generic_PrgCodeKey : ProgramsF
    {
    }

    public abstract class Generic_PrgCodeKey<TGraph> : Generic_PrgCodeKey where TGraph : FGenericCodeKeyPrefab
    {
        public TGraph graph { get; private set; }
        /// <summary>
        /// Every other member dereferences graph, so a missing component is reported as critical
        /// but the base handling still runs.
        /// </summary>
        public override void OnFContentCreated(FContentPrefab fenetreGameObject)
        {
            this.graph = fenetreGameObject.GetComponent<TGraph>();
            if (this.graph == null)
            {
                MSG.AffCriticalInfo(GetType().Name + " couldn't find graph " + typeof(TGraph).Name, null, true);
            }
            base.OnFContentCreated(fenetreGameObject);
        }

        public override void OnOpenCall()
        {
            this.graph.arrowsInverse.SetOff();
            this.SetTarget(null, true);
        }

        public override void OnOpenStarted(bool direct)
        {
            this.OnCmd_Stop();
        }

        public override void OnCloseStarted(bool direct = false)
        {
            this.SetTarget(null, true);
            this.OnCmd_Stop();
        }

        public virtual bool IsTargetAcceptable(LyokoGuerrier lg)
        {
            return true;
        }

        /// <summary>
        /// A null lg clears the graph's target. A rejected character leaves the previous target
        /// untouched and returns before UpdateTarget and the sound. An accepted one is applied and
        /// plays the crack sound unless direct is true.
        /// </summary>
        public void SetTarget(LyokoGuerrier lg, bool direct = false)
        {
            this.graph.target = ((lg == null) ? default(CharacterBase) : (this.IsTargetAcceptable(lg) ? lg.character : this.graph.target));
            if (lg != null && !this.IsTargetAcceptable(lg))
            {
                return;
            }
            this.graph.UpdateTarget();
            if (!direct)
            {
                base.PlayOneShot(BanqueSonore.Instance.data.webPasswordCrack, 1f);
            }
        }
        public override void OnCmd_Exe()
        {
            this.graph.Launch(false);
        }

        public override void OnCmd_Stop()
        {
            this.graph.Stop();
        }
    }
}
