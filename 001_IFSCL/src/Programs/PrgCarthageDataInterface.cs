/*
 * Carthage data interface built on Generic_PrgDataInterface. It offers itself to the bridge as an
 * IDataInterfaceView and gives the graph live getters for the current user and the data timer. It
 * also switches the current user; setting it to null clears the old user's action and hides the
 * tower interface.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using IFSCL;
using IFSCL.VirtualWorld;
using IFSCL.Save;

namespace IFSCL.Programs
{
    public class PrgCarthageDataInterface : Generic_PrgDataInterface<FGenericDataInterfacePrefab>
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.carthageDataInterfaceScView = delegate { return (IDataInterfaceView)ProgramsF.GetA_SC<PrgCarthageDataInterface>(); };
        }

        public override void OnGraphCreated()
        {
            
            if (graph == null)
            {
                Debug.LogError("graph is null");
                return;
            }

            // The lambdas let the graph read currentUser and T_DataInterval at each call, not
            // values copied at setup.
            graph.Setup(
                () => this.currentUser,
                () => T_DataInterval.IsRunning());

            graph.interfaceBar.waitText.text = MSG.GetWord("tunnelpasdef") + "...";
        }

        public override void SetCurrentUser(LyokoGuide lg)
        {
            if(lg == null)
            {
                if (currentUser)
                {
                    currentUser.dataInterfaceProfile.currentAction = ActionInterface.none;
                }
                if (VarG.carthageParam.carthageInterfaceChild.activeInHierarchy)
                {
                    VarG.carthageParam.carthageInterfaceChild.GetComponent<Animator>().Play("TowerInterface_Disappear");
                }
            }

            // dataAccess is notified before currentUser is replaced, so during that call
            // this.currentUser still holds the previous user.
            graph.dataAccess.OnCurrentUserUpdate(lg);
            currentUser = lg;
        }
    }
}
