/*
 * Runs a tower scanner window on the supercomputer, backed by the shared Ultrascan3D view. When
 * the graph is created it gets an energy profile. When opening finishes, it picks a tower
 * automatically and asks for energy, and it closes again if the energy is refused. Closing hides
 * the 3D view and gives the energy back. When a tower switch ends, the panel's ID, coordinates,
 * world, sector icon and computing boost are filled in from the scanned tower, or the 3D tower is
 * hidden if there is none.
 */
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs {

public class PrgUltrascan : Generic_PrgTowerscan<FUltrascanPrefab>
{
	
	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
	private static void RegisterProgramsBridge() {
		ProgramsBridge.ultrascanDisplayTowerIfInstalledSC = (_id) => {
			var prg = ProgramsF.GetA_SC<PrgUltrascan>(false);
			if (prg.installed) {
				prg.DisplayTower(_id, false, Camp.NULL);
			}
		};

		ProgramsBridge.ultrascanPlayOneShot = (_ac) => {
			ProgramsF.GetA_SC<PrgUltrascan>(false).PlayOneShot(_ac, 1f);
		}; 
            
   }


	
	public override void OnGraphCreated()
	{
		base.OnGraphCreated();
		this.energyProfile = new EnergieNeeder(DepensesEnergetiques.metascan, 0, "ultrascan");
		this.manager3D = IFSCL.AbstractWorld.Ultrascan3D.instance;
	}


	public override void OnOpenStarted(bool direct)
	{
		IFSCL.AbstractWorld.Ultrascan3D.instance.Show(false);
		// The 3D tower is only called when a tower is being scanned, and it is told whether the
		// LYOKO camp has activated that tower.
		if (this.GetScannedTower(true) != null) {
			IFSCL.AbstractWorld.Ultrascan3D.instance.CallTower(this.GetScannedTower(false).IsActivatedBy(Camp.LYOKO));
		}
		
		// Outside Investigation mode, the 3D view shown above is hidden again and the graph is
		// switched off.
		if (VarG.gameMode != GameMode.Investigation)
		{
			IFSCL.AbstractWorld.Ultrascan3D.instance.Hide();
			this.graph.gameObject.SetActive(false);
		}
	}


	public override void OnCloseFinished()
	{
		IFSCL.AbstractWorld.Ultrascan3D.instance.Hide();
		this.energyProfile.GiveBackEnergy(true, true);
	}



	protected override void OnMiddleOfSwitch()
	{
		this.graph.OnTowerSwitch();
	}


	protected override void OnSwitchEnded()
	{

		if (this.GetScannedTower(true) != null) {
			RaycastHit raycastHit;
			// The ray is cast straight down from one unit above the tower, for up to 30 units, to
			// find the ground under it.
			Physics.Raycast(this.GetScannedTower(false).transform.position + Vector3.up, Vector3.down, out raycastHit, 30f);
			this.graph.SetIdTXT(this.GetScannedTower(false).inUniverseID);
			// The first coordinate is the tower's local x rounded down, and the second is the hit
			// point's z rounded down; for example, x 12.7 and z -3.2 show as 12 and -4.
			this.graph.SetCrdTXT(
				Mathf.FloorToInt(this.GetScannedTower(false).transform.localPosition.x),
				 Mathf.FloorToInt(raycastHit.point.z));
			this.graph.SetWorldTXT(this.GetScannedTower(false).GetTerritoire().sectorID, this.GetScannedTower(false).GetDisplayableID_perSector_INT(),
				this.GetScannedTower(false).GetSuperc().listID);
			this.graph.SetSectorIcon(this.GetScannedTower(false).GetTerritoire().nom);
			IFSCL.AbstractWorld.Ultrascan3D.instance.CallTower(this.GetScannedTower(false).IsActivatedBy(Camp.LYOKO));
			this.graph.DisplayComputingPowerBoost(true, this.GetScannedTower(false).HasComputingBoost());
		}
		else
		{
			IFSCL.AbstractWorld.Ultrascan3D.instance.HideTower();
			this.graph.DisplayComputingPowerBoost(false, false);
		}
	}


	public override void OnOpenFinished(bool direct)
	{
		this.ChooseTowerAutomatically();
		if (!this.AskForEnergyAndSEND(true))
		{
			this.CloseWin(false);
		}
		
	}


	private void ChooseTowerAutomatically()
	{
		// If the Megascan window is open on the virtual unit, no tower is chosen automatically.
		if (ProgramsF.GetAByOS<PrgMegascan>(OSTarget.VirtualUnitSC).IsOpen())
		{
			return;
		}
		// Camps are tried in this order, and the first camp with an active tower whose first
		// listed active tower is scan-detectable is displayed. Only index 0 of each camp's active
		// towers is checked.
		Camp[] array = new Camp[]
		{
			Camp.LYOKO,
			Camp.XANA,
			Camp.FOREIGN
		};
		for (int i = 0; i < array.Length; i++)
		{
			if (Tour.IsThereActiveAnywhere(array[i]) && Tour.ReturnActiveTowers(array[i])[0].IsScanDetectable())
			{
				this.DisplayTowerCamp(array[i]);
				this.PlayOneShot(Singleton<BanqueSonore>.Instance.data.superscanRechercheStart, 1f);
				return;
			}
		}
	}



	public override void Load_Param_FromSavegame(ProgramsFData data)
	{
		// A saved value of -1 means no tower was displayed, so nothing is restored.
		if (data == null || data.ultrascanDisplayedTower == -1)
		{
			return;
		}
		this.DisplayTower(data.ultrascanDisplayedTower, false, Camp.NULL);
		
	}
}
}
