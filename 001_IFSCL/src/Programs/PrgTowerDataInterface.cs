/*
 * Shows a tower's data in a data interface window, and closes the window when the interface it
 * shows can no longer be used. Bridge delegates registered after scene load expose the instance
 * and its tower-destroyed handler. When the graph is created, the view gets callbacks for the
 * current user and for whether the data timer is running. A saved interface ID of -1 means no
 * interface is restored.
 */
using DG.Tweening;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.VirtualWorld;
using UnityEngine;
using static IFSCL.BanqueSonore;
using static IFSCL.VarG;
using static IFSCL.Programs.ProgramsF;

using Random = UnityEngine.Random;

namespace IFSCL.Programs
{
    public class PrgTowerDataInterface : Generic_PrgDataInterface<FGenericDataInterfacePrefab>
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.towerDataInterfaceScView = () => GetA_SC<PrgTowerDataInterface>(false);
            ProgramsBridge.towerDataInterfaceOnTowerDestroyedSC = id =>
                GetA_SC<PrgTowerDataInterface>(false).OnTowerDestroyed(id);
        }
        public override void OnGraphCreated()
        {
            graph.Setup(() => currentUser, () => T_DataInterval.IsRunning());
            graph.interfaceBar.waitText.text = MSG.GetWord("tunnelpasdef")+"...";
        }
        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            if (data.currentTowerDataInterface != -1)
                SetDataInterface(DataInterface.GetByID(data.currentTowerDataInterface));
        }
        public void OnTowerDestroyed(int inUniverseID)
        {
            // Matches the destroyed tower by its in-universe ID. Nothing happens while the window
            // is closed.
            if (IsOpen(false) && graph.dataAccess.currentDataInterface.inUniverseID == inUniverseID)
                CloseWin(false);
        }
        public void OnVirtualShellClosed(bool isReplika)
        {
            if (!IsOpen(false))
                return;
            // When a non-Replika shell closes, the window closes if its interface is a bridge
            // interface or its tower's territory superc reports IsLyoko. When a Replika shell
            // closes, the window closes only for Replika or Replika-Carthage territories.
            if (!isReplika && graph.dataAccess.currentDataInterface.IsBridgeInterface())
                CloseWin(false);
            else if(!isReplika && Tour.GetByUnivID(graph.dataAccess.currentDataInterface.inUniverseID).GetTerritoire().superc.IsLyoko())
                CloseWin(false);
            else if (isReplika && Tour.GetByUnivID(graph.dataAccess.currentDataInterface.inUniverseID).GetTerritoire().IsReplikaOrReplikaCarthage())
                CloseWin(false);
        }
    }
}
