/*
 * Shows the SkidAssemble3D view while the window is open and refreshes every skid model on each
 * timer update. The two entry points set the animator's asNavskid flag and the 3D setup, then run
 * the VirtualUnitSC instance of this window. A manual close is refused with a warning while
 * VirtualBuild still needs the window, and closing on Fenleren is never allowed.
 */
using UnityEngine;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.Programs.SkidContent;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs { 
	public class PrgVehicleCompiler : ProgramsF<FVehicleCompilerPrefab> 
	{
	


		public override void OnOpenStarted(bool direct)
		{
			IFSCL.AbstractWorld.SkidAssemble3D.Instance.Show(false);
			this.graph.animator.Play("AssembleVehicle_Appear", 0, -1f);
			this.ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.vehicleAssemblerAppear);
		}
		
		
		
		public void ExecuteForNavskid()
		{
			this.graph.animator.SetBool("asNavskid", true);
			IFSCL.AbstractWorld.SkidAssemble3D.Instance.SetupForNavskid();
			// Execution runs on the VirtualUnitSC instance, not necessarily on this one.
			ProgramsF.GetAByOS<PrgVehicleCompiler>(OSTarget.VirtualUnitSC).Execution(true, false);
		}
		
		
		public void ExecuteForSkid()
		{
			this.graph.animator.SetBool("asNavskid", false);
			IFSCL.AbstractWorld.SkidAssemble3D.Instance.SetupForSkid();
			ProgramsF.GetAByOS<PrgVehicleCompiler>(OSTarget.VirtualUnitSC).Execution(true, false);
		}


		public override void UpdateTimers()
		{
			if (IsOpen())
			{
				SkidModelManager.UpdateAllModels();
			}
		}





		



		public override void OnCloseFinished()
		{
			IFSCL.AbstractWorld.SkidAssemble3D.Instance.Hide(false);
			this.graph.GetComponent<Animator>().SetBool("finished", true);
		}
		
		

		
		public override void ManualCloseWinOnCondition()
		{
			if (VirtualBuild.NeedSkidWindow())
			{
				this.PrintWord("fermetureIndispo", MSGcolor.Warning);
				return;
			}
			base.ManualCloseWinOnCondition();
		}


		public override bool CanCloseOnFenleren()
		{
			return false;
		}
		
		

		
		


		

	}
}
