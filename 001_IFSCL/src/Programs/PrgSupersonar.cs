/*
 * Runs a sonar research on a chosen virtual build, inside a window that drives the shared 3D sonar
 * view. Opening shows the view, clears any previous target, plays the zoom sound and tells the
 * Skidbladnir map and controls. SetTarget subscribes to the target's destroyed and retrieved
 * delegates, so losing the target stops the research and clears it. The Exe command needs an open
 * window and a target; LaunchResearch then checks sonar damage, resets, asks for energy, and only
 * then starts the looping square and the research activity. Closing gives the energy back.
 */
using System;
using UnityEngine;
using IFSCL.AbstractWorld;
using IFSCL.Save;
using IFSCL.Skid;
using IFSCL.VirtualWorld;
using IFSCL.UI;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
	public class PrgSupersonar : ProgramsF<FSupersonarPrefab>, IProgramResearch
	{
		/*		-------		 ATTRIBUTS		-------		*/

		public ProgramActivity research => _research ?? (_research = new ProgramActivity(this, ActivityKind.research, null));
		private ProgramActivity _research;

		/*		-------		SC Engine CALLED FUNCTIONS		-------		*/

		#region scEngineFunctions

		public override void OnGraphCreated()
		{
			// This profile reserves energy in AskForEnergyAndSEND and releases it in
			// OnCloseStarted.
			energyProfile = new EnergieNeeder(DepensesEnergetiques.metascan, 0, "supersonar");
		}

		public override void OnOpenStarted (bool direct)
        {
            Supersonar3D.instance.Show(true);

            // clearMode keeps its default of true, so every opening also drops the previous
            // target.
            Raz(true);

            audioSourceFenetre.clip = Singleton<BanqueSonore>.Instance.data.smapZoomInSimple;
			// Uses the same 0.4 second delay as the zoom movement started below.
			audioSourceFenetre.PlayDelayed(0.4f);

            Supersonar3D.instance.StartMoveZoom(0.4f);

            // The map instance is checked for null before use; SkidControl3D.instance is used
            // unchecked here and on close.
            if (SkidbladnirVmap.instance != null)
            {
                SkidbladnirVmap.instance.OnSupersonarOpens();
            }

            SkidControl3D.instance.OnSupersonarOpens();
        }

        public override void OnCloseStarted(bool direct = false)
		{
			// Energy is returned as soon as closing starts, before the window finishes closing.
			energyProfile.GiveBackEnergy(true);
		}

		public override void OnCloseFinished()
		{
		    if (SkidbladnirVmap.instance != null)
		    {
		        SkidbladnirVmap.instance.OnSupersonarCloses();
		    }

		    SkidControl3D.instance.OnSupersonarCloses();

            Supersonar3D.instance.Hide(true);
        }


		#endregion
		#region ClearInfoFromSMap

		public void ClearInfoFromSMap()
		{
			graph.lastFoundVb = null;
			graph.autoCloseGauge.Display();
		}

		#endregion
		#region Modifiers
		
		public override void OnCmd_Exe()
		{
			if(!IsOpen())
				return;
			
			// Without a target, the command only reports an anomaly and nothing starts.
			if (graph.target == null)
			{
				CompAnomalyQuery(AnomalyString.nocible, this);
				return;
			}


			LaunchResearch();
		}

		public void LaunchResearch()
		{			
			// A damaged sonar module stops the launch before any reset or energy request.
			if (Skidbladnir.instance.moduleManager.sonar.damaged)
			{
				CompAnomaly(AnomalyString.notdetectable, ReadmeCat.materials);
				return;
			}

			// clearMode false keeps the current target but clears the last found build and stops
			// the loop.
			Raz(false, false);

			// If energy is refused, the loop and the research are not started.
			if (!AskForEnergyAndSEND())
				return;

			graph.LoopSquare(true);
			research.Start(true);
		}

		#endregion
		#region functions

		public void SetTarget(VirtualBuild _vb)
		{
			if (_vb != null)
            {
				// While a research loop runs on a target, a new target is refused with an
				// in-progress message and the target stays unchanged.
				if (graph.target != null && graph.loop)
				{
					research.MsgInProgress();
					return;
				}
				else
				{
                    // Unsubscribes from the old target before subscribing to the new one; setting
                    // the same build again removes and re-adds the handlers, so they are not
                    // doubled.
                    RemovePreviousDelegates();
					PrintText(MSG.GetSentence("supersonarSetToX").Replace("[X]", (_vb).GetTranslatedName()));
					Navskid navskid = _vb.GetComponent<Navskid>();
					if(navskid != null)
                    {
						// Only builds carrying a Navskid raise the retrieved event; every build
						// can raise the destroyed one.
						navskid.RetrievedDelegate += OnTargetRetrievedOrDestroyed;
                    }

                    _vb.DestroyedDelegate += OnTargetRetrievedOrDestroyed;
				}
			}
			else
            {
				// A null target only removes subscriptions before being stored below.
				RemovePreviousDelegates();
			}
			graph.target = _vb;
			graph.UpdateTargetTXT();
		}

        private void RemovePreviousDelegates()
		{
			// With no current target there is nothing to unsubscribe.
			if (graph.target != null)
			{
				Navskid navskidPrevious = graph.target.GetComponent<Navskid>();
				if (navskidPrevious != null)
                {
                    navskidPrevious.RetrievedDelegate -= OnTargetRetrievedOrDestroyed;
                }
                
                graph.target.DestroyedDelegate -= OnTargetRetrievedOrDestroyed;
			}
		}

        /// <summary>
        /// Clears the target, stops the research, then resets; Raz calls SetTarget(null) again,
        /// which is harmless once the target is null.
        /// </summary>
        public void OnTargetRetrievedOrDestroyed()
        {
            if (!IsOpen())
                return;
            SetTarget(null);
            OnCmd_Stop();
            Raz(false, true);
        }

		/// <summary>
		/// A dematerialisation stops the research, resets with the target cleared and closes the
		/// window.
		/// </summary>
		public override void OnSkidDemater(DematerOriginType dematerOriginType)
		{
			if (!IsOpen())
				return;
			OnCmd_Stop();
			Raz(false, true);
			CloseWin(false);
		}
		public override void OnCmd_Stop()
		{
			if (!IsOpen())
				return;
			
			// Clears the square display, stops its loop and interrupts the research activity.
			graph.SetNoSquare(false);
			graph.LoopSquare(false);
			research.Interrupt();
		}

		public override void OnCmd_Reset() //appui sur bouton OFF
		{
			Raz(false, true);
		}


		#region inside function

		/// <summary>
		/// With clearMode false the target and its subscriptions survive the reset; the onOpening
		/// parameter is not read here.
		/// </summary>
		public void Raz(bool onOpening, bool clearMode = true)
		{
			graph.lastFoundVb = null;
			graph.audioSources[0].Pause();
			graph.LoopSquare(false);

			if (clearMode)
				SetTarget(null);
		}
		#endregion
		#region static calls


		#endregion
		#endregion

	}
}
