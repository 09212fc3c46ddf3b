/*
 * Registers two ProgramsBridge delegates before the first scene loads. One asks the
 * xanaEmailSystem instance whether an attack is being anticipated, and the other runs Execution on
 * the static Instance. Instance is assigned when the graph is created. Opening plays an animation
 * and a camera effect. Closing sets a waiting flag and launches a xana attack, and that flag is
 * cleared once a tower alert exists.
 */
using IFSCL.RealWorld;
using UnityEngine;
using static IFSCL.ProgramsBridge;

namespace IFSCL.Programs
{
    public class PrgCorruptedCode : ProgramsF<FCorruptedCodePrefab>
    {
        public static PrgCorruptedCode Instance;

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            corruptedCodeIsAnticipatingAttackSC = () =>
            {
                // This delegate looks up the instance by OS, while the execution delegate uses
                // Instance, so the two can target different objects.
                return GetAByOS<PrgCorruptedCode>(OSTarget.xanaEmailSystem, false).IsAnticipatingAttack();
            };
            corruptedCodeExecutionSC = () =>
            {
                // Depends on Instance having been set by OnGraphCreated.
                Instance.Execution(false, false);
            };
        }

        public override void OnGraphCreated()
        {
            Instance = this;
        }

        public override void OnOpenStarted(bool direct)
        {
            graph.anm.Play("xanaCodeAnm");
            RTCamScManager.Instance.AnimCamGresillement();
        }
        /// <summary>
        /// Set when the window finishes closing and the attack is launched. Cleared by
        /// IsAnticipatingAttack once a xana tower alert is present.
        /// </summary>
        private bool isWaitingDetectedAttack;

        /// <summary>
        /// Returns true while the window is open or closing, and after a close until a tower alert
        /// appears. The alert check runs first, so an existing alert clears the flag before it is
        /// read.
        /// </summary>
        public bool IsAnticipatingAttack()
        {
            if (MissionManager.HasXanaTowerAlert())
                isWaitingDetectedAttack = false;
            return IsOpen(false) || IsClosing() || isWaitingDetectedAttack ||
                   isWaitingDetectedAttack && !MissionManager.HasXanaTowerAlert();
        }

        public override void OnOpenFinished(bool direct)
        {
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.corruptedCode, 1f);
        }

        public override void OnCloseFinished()
        {
            Debug.Log("waitingForAttack To True");
            isWaitingDetectedAttack = true;
            Camps.xana.DoAttack(VarG.scLyoko);
        }
    }
}
