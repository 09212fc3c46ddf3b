/*
 * Shows the energy gauges. On graph creation it fills a list of four blocks and sets up the first
 * three. While the window is open, each timer tick turns current energy into a percentage of the
 * initial amount and pushes it to every block's gauges, shifted by that block's offset. The timer
 * starts when the window opens and stops when it finishes closing.
 */
using System.Collections.Generic;
using UnityEngine;
using IFSCL;
using TMPro;
using UnityEngine.UI;
using DG.Tweening;

namespace IFSCL.Programs {
	public class PrgEnergyStat : ProgramsF<FEnergyStatPrefab> {
		public List<BlocEnergie> listeBlocs = new List<BlocEnergie>();
		public List<int> separationTAUXenergie = new List<int>();

		public MainTimer T_EnergyStatUpdate = new MainTimer("T_EnergyStatUpdate", 0.01f);

		public override void OnGraphCreated()
		{
			listeBlocs.Clear();
			listeBlocs.AddMany(graph.blocEnergie0, graph.blocEnergie1, graph.blocEnergie2, graph.blocEnergieUse);
			separationTAUXenergie.Clear();
			separationTAUXenergie.AddMany(150,100,0);
			// The fourth block, blocEnergieUse, is not initialised here.
			listeBlocs[0].Initialiser(40,300);
			listeBlocs[1].Initialiser(25,100);
			listeBlocs[2].Initialiser(10,50);
			graph.displayTXT.text = MSG.GetWord("displayValues");
		}

		public override void OnOpenCall() {
			T_EnergyStatUpdate.Launch();
			Debug.Log("START UPDATING");
		}

		public override void OnOpenStarted(bool direct)
		{
			// Gauges are reset and names hidden each time the window opens, so the next tick
			// redraws them.
			foreach (BlocEnergie bloc in listeBlocs) {
				bloc.jauges.Raz();
				bloc.DisplayEnergyBlocNames(false);
			}
			graph.overblock.DisplayEnergyOverBlocNames(false);
			graph.overblock.SetupContent();
		}

		public void OnEnergieChanged()
		{
			if(IsOpen())
				graph.Anm_ForceRebuild();
		}

		public override void OnCloseFinished()
		{
			T_EnergyStatUpdate.Stop();
		}

		public override void UpdateTimers() {
			if (IsOpen() && T_EnergyStatUpdate.TryDecrement()) {
				// Float division avoids integer truncation: tauxACTUEL 45 and tauxEnergieInitial
				// 60 give 75. Only negatives are clamped, so values above 100 pass through.
				int energieEnPourcentageDeVALEURminimale = Mathf.FloorToInt(((float)Camps.jeremie.energyProvider.tauxACTUEL / (float)Camps.jeremie.tauxEnergieInitial * 100));
				if (energieEnPourcentageDeVALEURminimale < 0)
					energieEnPourcentageDeVALEURminimale = 0;

				foreach (BlocEnergie bloc in listeBlocs)
					bloc.jauges.UpdateJaugesValue(energieEnPourcentageDeVALEURminimale - bloc.decalageBarres);

				foreach (BlocEnergie bloc in listeBlocs)
					bloc.CheckCrossDisplay();
			}
		}
	}
}
