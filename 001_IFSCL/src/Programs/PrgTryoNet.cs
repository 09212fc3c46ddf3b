/*
 * Runs a window that loads a network schematic from the disc in the console's disc player, lets
 * the player select one of its modules, and unlocks a module when the right password is entered.
 * The static hooks forward module and network state changes to the central OS instance of this
 * window. Opening first refreshes the network view. When opening finishes, the plan loads if the
 * disc player holds an item that is open. Closing the window or removing the disc unloads the
 * plan, and the Exe command does nothing until a plan is loaded.
 */
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.Programs.SkidContent;
using IFSCL.Programs.TryoN;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.VirtualWorld;
using UnityEngine;
using UnityEngine.Serialization;

namespace IFSCL.Programs {
public class PrgTryoNet : ProgramsF<FTryoNetPrefab> {
	public TryoNetwork tryoNetwork;
	public TryoNetModuleGraph selectedModuleGraph;
	public bool planLoaded = false;
	
	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
	private static void RegisterProgramsBridge() {
		// This hook checks IsOpen before forwarding, but the network hook below forwards every
		// time, because OnNetworkStateChanged does its own IsOpen check.
		ProgramsBridge.tryoNetPcrOnAnyModuleStateChangedIfOpen = (_m, _st, _d) => {
			if (ProgramsF.GetAByOS<PrgTryoNet>(OSTarget.CentralOS).IsOpen()) {
				ProgramsF.GetAByOS<PrgTryoNet>(OSTarget.CentralOS).graph.OnAnyModuleStateChanged(_m, _st, _d);
			}
		};

		ProgramsBridge.tryoNetPcrOnNetworkStateChanged = (_direct) => {
			ProgramsF.GetAByOS<PrgTryoNet>(OSTarget.CentralOS).OnNetworkStateChanged(_direct);
		};

	}

	
		public override void OnOpenStarted(bool direct)
		{
			this.OnNetworkStateChanged(true);
		}


		public override void OnCloseStarted(bool direct = false)
		{
			this.UnloadPlan(direct);
		}


		public override void OnFdRemoved()
		{
			this.UnloadPlan(false);
		}


		public void TryChangePassword(string passTest, TryoNetModuleType e)
		{
			// A password is accepted only when a network is set, the selected module is of type e,
			// and passTest equals that module's password; every other case prints the failure
			// message and plays the failure sound.
			if (this.tryoNetwork != null && this.selectedModuleGraph.moduleType == e && 
				this.tryoNetwork.GetModule(e).password == passTest)
			{
				this.tryoNetwork.GetModule(e).SetState(TryoNetState.Alive, false);
				this.PlayOneShot(this.graph.moduleResolved, 1f);
				this.PrintState("passwordConfirmed", MSGcolor.Normal, ReadmeCat.Null);
				this.DeselectModule(e);
				this.graph.miniWindow.Hide(false, true);
				return;
			}
			this.PrintState("passwordFailed", MSGcolor.Normal, ReadmeCat.Null);
			this.PlayOneShot(this.graph.moduleResolveFailed, 1f);
		}


		public override void OnCmd_Exe()
		{
		
			if (!this.planLoaded)
			{
				this.PrintState("noSchematicsLoaded", MSGcolor.Normal, ReadmeCat.Null);
				return;
			}
			this.graph.OnCmdExe();
		}



		public override void OnOpenFinished(bool direct)
		{ 
		  if (Pupitre.GetByOS(this.osTarget).fdPlayer.HasCurrentItem() 
		   && Pupitre.GetByOS(this.osTarget).fdPlayer.interactiveElement.openCloseStatus == OpenCloseStatus.open)
		  {
			this.Configurer(Pupitre.GetByOS(this.osTarget).fdPlayer.currentItem.item.programCodeType, false);
		  }
		}

	public void Configurer(CdContentType contentType, bool direct) {
		// Unless direct, the plan is rejected when the current network is not the one for this
		// content type. A direct call skips both the check and the "loaded" message.
		if (tryoNetwork != TryoNetwork.GetByCdContentType(contentType) && !direct) {
			PrintState("noCorrespondingSchematics", MSGcolor.Normal, ReadmeCat.Null);
			return;
		}
		this.planLoaded = true;
		if(!direct) {
			PrintState("schematicsLoaded", MSGcolor.Normal, ReadmeCat.Null);
		}
		graph.OnPlanLoaded(contentType, direct);
	}

	public void UnloadPlan(bool direct) {
		if (this.planLoaded)
		{
			this.PrintState("schematicsUnloaded", MSGcolor.Normal, ReadmeCat.Null);
			this.planLoaded = false;
		}
	
		// The graph is told to unload even when no plan was loaded, so its state is reset on every
		// close or disc removal.
		this.graph.OnPlanUnloaded(direct);
	}


	public void Resolve()
	{
		this.tryoNetwork.ResolveAll(false);
	}
	
	
	public void OnModuleStateChanged(TryoNetModuleType m, TryoNetState state, bool direct) {
		if (this.IsOpen() && this.tryoNetwork != null) {
			this.graph.OnAnyModuleStateChanged(m, state, direct);
		}
	
	}


	public void OnNetworkStateChanged(bool direct) {
		if (this.IsOpen()) {
			this.graph.OnNetworkStateChanged();
		}
	}
	
	
	
	public override void Load_Param_FromSavegame(ProgramsFData data) {
	
	}
	
	
	public void SelectModule(TryoNetModuleType moduleType)
	{
		this.selectedModuleGraph = this.graph.GetModuleGraph(moduleType);
		// Every other module graph is deselected before the chosen one is selected, so at most one
		// stays highlighted.
		foreach(TryoNetModuleGraph t in this.graph.modulesGraphs)
		{
			if(t != this.selectedModuleGraph)
				t.OnDeselect();
		}
		this.PlayOneShot(this.graph.moduleSelected, 1f);
		this.selectedModuleGraph.OnSelect();
		this.graph.miniWindow.Show(false);
	}
	
	
	public void DeselectModule(TryoNetModuleType mModuleType)
	{
		this.PlayOneShot(this.graph.moduleResolved, 1f);
		this.selectedModuleGraph.OnDeselect();
		this.selectedModuleGraph = null;
		this.graph.miniWindow.Hide(false, false);
	}
	
	
}
}
