/*
 * Runs the Skidbladnir docking field window, which opens when the vehicle docks high or low and
 * closes on any other dock type. Assembly-load registration fills bridge delegates for its texture
 * setter and view. Damage, heal and drain events refresh the 3D field view and the graph only
 * while the window is open. A finalize countdown held by the graph ends in a win or a fail, and a
 * fail closes the window.
 */
using UnityEngine;

using IFSCL.VirtualWorld;
using IFSCL.Skid;
using IFSCL.AbstractWorld;

namespace IFSCL.Programs
{
	public class PrgSkidDockingField : ProgramsF<FSkidDockingFieldPrefab>, ISkidDockingFieldView
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge()
        {
			ProgramsBridge.skidDockingSetRawImageTextureSC = delegate(RenderTexture _rt) {	ProgramsF.GetAByOS<PrgSkidDockingField>(OSTarget.Skidbladnir).SetRawImageTexture(_rt);};
			ProgramsBridge.skidDockingFieldScView = () => { return ProgramsF.GetAByOS<PrgSkidDockingField>(OSTarget.Skidbladnir); };
		}

        CountdownUnit ISkidDockingFieldView.CU_Finalize { get { return graph.CU_Finalize; } }
        void ISkidDockingFieldView.CheckStatus() { graph.CheckStatus(); }
		
		/// <summary>
		/// When docked, this toggles the window: it opens only if the control window is not open
		/// and the dock is high, and otherwise it closes. When not docked, it does nothing.
		/// </summary>
		public void OnSkidCmd()
		{
			if (VarG.skidbladnir.IsDocked())
			{
				if (ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.Skidbladnir).etat != OpenCloseStatus.Open &&  VarG.skidbladnir.dockedType == SeaVehicleDockType.High) Execution(false);
				else CloseWin();
			}
		}

		public override void SetRawImageTexture(RenderTexture _rt) { graph.SetRawImageTexture(_rt); }

		public override void OnSkidDemater(DematerOriginType dematerOriginType) { if (IsOpen()) CloseWin(); }

		public override void OnOpenStarted(bool direct)
		{
			SkidDockingField3D.instance.Show();
			OnDockingField_Change();
			OnDrainUpdate();
        }
		
		public void OnDrainUpdate() { if(IsOpen()) SkidDockingField3D.instance.UpdateDrainFx(); }
		
		public void OnHealReceived() { OnDockingField_Change(); }

		public void OnDamageReceived()
        {
			if (IsOpen())
            {
				// Damage effects are skipped once the Skidbladnir is drained, but the sound still
				// plays. OnDockingField_Change is called even when closed and returns early then.
				if (!Skid.Skidbladnir.instance.IsSkidbladnirDrained())SkidDockingField3D.instance.DoDamageFX();
				ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.skidDockingFieldsDamage);
			}
			OnDockingField_Change();
		}

		public void OnStartFinalizeTimer() { graph.OnStartFinalizeTimer(); }

		public void OnDockingField_Change(bool direct = false)
		{
			if (!IsOpen()) return;
			graph.OnDockingField_Change(direct);
		}

		public override void OnCloseFinished()
		{
			SkidDockingField3D.instance.Hide();
			// The countdown is reset unless power is shut and the status is neither Locked nor
			// Working. For example, shut power with status Working resets it, while shut power
			// with any other status keeps it. The reset goes through the Skidbladnir instance's
			// graph.
			if (VarG.skidbladnir.rawPowerState != RawPowerState.Shuted
				|| VarG.skidbladnir.GetStatus() == VirtualBuildStatus.Locked
				|| VarG.skidbladnir.GetStatus() == VirtualBuildStatus.Working
				) ProgramsF.GetAByOS<PrgSkidDockingField>(OSTarget.Skidbladnir).graph.ResetCountdown();
        }
		


		public void OnFailFinalizeTimer()
		{
			graph.OnFailFinalizeTimer();
			ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.skidDockingFieldFail);
			CloseWin();
		}

		public void OnDockingStatusChange (SeaVehicleDockType dockType)
		{ 	
			// High or low docking opens the window without an error message; any other dock type
			// closes it.
			if (dockType == SeaVehicleDockType.High || dockType == SeaVehicleDockType.Low) Execution(false);
			else CloseWin();
		}

		public void OnWinFinalizeTimer()
		{
			graph.OnWinFinalizeTimer();
			// The win sound plays only while the graph's object is active.
			if (graph.gameObject.activeSelf) ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.skidDockingFieldWin);
		}
    }
}
