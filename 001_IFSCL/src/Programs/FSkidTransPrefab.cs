/*
 * Runs the transfer window that moves warriors between the Skidbladnir, the navskids, their pods
 * and the replika, in four modes: embarquement, debarquement, translation and detranslation. The
 * mode and the selections live in logicAction (a PrgSkidTrans), and the methods here keep circles,
 * light lines, cadres and buttons in step with it. SetTransMode switches the animator to a mode
 * and rebuilds the visuals. AnimerTransfert filters the current selection into a confirmed list
 * and starts AnimationTransfert, which plays the visuals, hands the list back through
 * logicAction.OnAnimationComplete and then refreshes everything. Vehicle slots are matched by
 * substrings of their object names, such as skidbladnir and navskidP, R, Y and S.
 */
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IFSCL.RealWorld;
using IFSCL.Skid;
using IFSCL.VirtualWorld;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class FSkidTransPrefab : FContentPrefab<PrgSkidTrans>
	{
		public SkTransCadre[] cadres;

		/// <summary>
		/// One circle array per mode; UpdateCircleVisuals, UpdateCircleColors and
		/// AnimationTransfert only touch the array of the current mode.
		/// </summary>
		public SkTransCircle[] dbq_circles, ebq_circles, dtl_circles, tsl_circles;
		public SkTransLightLine[] lightsLines;

		public BtnSkidLw[] btnSkidLw;

		public TextMeshProUGUI currentModeTXT;

		public GameObject blockEmbarquement, blockDebarquement, blockTranslation, blockDetranslation;

		/// <summary>
		/// Set true by AnimerTransfert only when a transfer really starts, and back to false as the
		/// last step of AnimationTransfert; PostInit also clears it.
		/// </summary>
		public bool IsAnimating; // s'anime & bloquer les recalculs + et boutons de sélection de mode & boutons "start"

		public Color feedback_baseColor;

		public Image EBQ_onSetFeedback, DTL_onSetFeedback, TSL_onSetFeedback;

		/// <summary>
		/// GetLwCircleMiniature looks sprites up by name, so each one must be named
		/// "skidEmbarquement_" followed by the character value.
		/// </summary>
		public Sprite[] bodyCircles; // miniatures des sprites des guerriers

		/// <summary>
		/// The integer parameter "transMode" holds the current mode cast to int; SetTransMode reads
		/// it to tell whether the mode really changes.
		/// </summary>
		public Animator animator;

		[Header("window specifics")]
		public Sprite ihg_AMin1;
		public Sprite ihg_BMin1;
		public Sprite ihg_AMin2;
		public Sprite ihg_BMin2;
		public Sprite ihg_AMin3;
		public Sprite ihg_BMin3;

		/// <summary>
		/// Overlay shown by CheckMissionBloc while no mission has started; PostInit fills its text.
		/// </summary>
		public GameObject bloc;
		public TextMeshProUGUI blocTXT;


		


		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);
			IsAnimating = false;
			blocTXT.text = MSG.GetWord("blocNeedsMission");
		}


		#region interactions


		/// <summary>
		/// Returns true only when at least one warrior passes the mode's filter. For example, in
		/// translation with two selected warriors, one aboard and one neither aboard nor
		/// translated, only the first is confirmed and the animation starts for it alone.
		/// PushFront(false) runs first whatever the outcome.
		/// </summary>
		public bool AnimerTransfert()
		{
			logicAction.PushFront(false);
			EvdevoTools.DebugLogList.LogSkTrans("AnimerTransfert " + logicAction.skidTransMode);
			List<LyokoGuerrier> confirmed = new List<LyokoGuerrier>(); // décalque du circleselection qui exclut ceux qui ne peuvent pas suivre
			switch (logicAction.skidTransMode)
			{
				case SkidTransMode.embarquement:
					foreach (SkTransCircle s in ebq_circles) // transferer dans skid ou visites si autorisé référent => juste set embargo skid
					{
						// Embarquement reads the warriors shown on the circles instead of a
						// selection list; empty circles and warriors CanEmbark refuses are
						// skipped.
						if (s.lgRef != null && LyokoGuideUtilities.CanEmbark(s.lgRef, true))
						{
							confirmed.Add(s.lgRef);
						}
					}
					break;
				case SkidTransMode.debarquement: // enlever de skid ou visites (si embargo skid oui)
					// Only warriors aboard the Skidbladnir or a navskid and not already translated
					// on a replika can disembark.
					confirmed.AddRange(logicAction.dbqSelection.Where(ec => ec.IsInSkidbladnirOrNavskid(true) && !ec.IsTranslatedOnReplika()));
					break;
				case SkidTransMode.translation: // pour chaque guerrier traverser en virtuel (désembarquer, instantiate d'un prefab virtualUnit au niveau de l'un des replika, set du proto, etc.)
					// Translation is allowed only while the docked tower is activated by the player
					// or an ally; otherwise an anomaly is raised and the list stays empty, so the
					// method returns false.
					if (Tour.GetByUnivID(Skidbladnir.instance.GetDockedTower()).IsActivatedByPlayerOrAlly())
					{
						// Warriors already translated on a replika count as well as those aboard.
						confirmed.AddRange(logicAction.tslSelection.Where(ec => (ec.IsInSkidbladnirOrNavskid(true) || ec.IsTranslatedOnReplika())));
						Debug.Log("lwFound TOTranslation state = " + confirmed.Count);
					}
					else logicAction.CompAnomalyQueryFast(AnomalyString.translation_impossible_no_repli);
					break;
				case SkidTransMode.detranslation:
					// Only warriors currently translated on a replika can come back.
					confirmed.AddRange(logicAction.dtlSelection.Where(ec => ec.IsTranslatedOnReplika()));
					break;
			}



			// An empty list starts no coroutine and leaves IsAnimating untouched, so the window
			// stays usable.
			if (confirmed.Count <= 0)
				return false;

			IsAnimating = true;
			StartCoroutine(AnimationTransfert(confirmed));
			return true;
		}

		/// <summary>
		/// Does nothing while the window is closed. The Skidbladnir button is always given true and
		/// docked; each navskid button gets its own IsMater result and drift status.
		/// </summary>
		public void UpdateNavskidButtonsStatus()
		{
			if(!logicAction.IsOpen()) { return; }

			foreach (BtnSkidLw s in btnSkidLw)
			{
				if (s.name.Contains("skidbladnir"))
				{
					s.UpdateNavskidStatus(true, AdriftStatus.docked);
				}
				else if (s.name.Contains("navskidP"))
				{
					s.UpdateNavskidStatus(VarG.navskidP.IsMater(), VarG.navskidP.adriftStatus);
				}
				else if (s.name.Contains("navskidR"))
				{
					s.UpdateNavskidStatus(VarG.navskidR.IsMater(), VarG.navskidR.adriftStatus);
				}
				else if (s.name.Contains("navskidY"))
				{
					s.UpdateNavskidStatus(VarG.navskidY.IsMater(), VarG.navskidY.adriftStatus);
				}
				else if (s.name.Contains("navskidS"))
				{
					s.UpdateNavskidStatus(VarG.navskidS.IsMater(), VarG.navskidS.adriftStatus);
				}
			}
		}



		/// <summary>
		/// The activeSelf guard stops a second call from restarting a running feedback. Otherwise
		/// the image is reset to the base color and an empty fill, shown, and tweened: the fill
		/// reaches 1 after 0.8 s, then the image hides, while the fade to white starts at 0.7 s.
		/// </summary>
		public void OnLwSetForEBQ()
		{
			if (EBQ_onSetFeedback.gameObject.activeSelf) return;
			EBQ_onSetFeedback.color = feedback_baseColor;
			EBQ_onSetFeedback.fillAmount = 0f;
			EBQ_onSetFeedback.gameObject.SetActive(true);
			EBQ_onSetFeedback.DOKill();
			EBQ_onSetFeedback.DOColor(Color.white, 0.3f).SetDelay(0.7f);
			EBQ_onSetFeedback.DOFillAmount(1f, 0.8f).OnComplete(() => EBQ_onSetFeedback.gameObject.SetActive(false));
		}


		/// <summary>
		/// Same feedback pattern as OnLwSetForEBQ, applied to the TSL image.
		/// </summary>
		public void OnLwSetForTSL()
		{
			if (TSL_onSetFeedback.gameObject.activeSelf) return;
			TSL_onSetFeedback.color = feedback_baseColor;
			TSL_onSetFeedback.fillAmount = 0f;
			TSL_onSetFeedback.gameObject.SetActive(true);
			TSL_onSetFeedback.DOKill();
			TSL_onSetFeedback.DOColor(Color.white, 0.3f).SetDelay(0.7f);
			TSL_onSetFeedback.DOFillAmount(1f, 0.8f).OnComplete(() => TSL_onSetFeedback.gameObject.SetActive(false));
		}

		/// <summary>
		/// Same feedback pattern as OnLwSetForEBQ, applied to the DTL image.
		/// </summary>
		public void OnLwSetForDTL()
		{
			if (DTL_onSetFeedback.gameObject.activeSelf) return;
			DTL_onSetFeedback.color = feedback_baseColor;
			DTL_onSetFeedback.fillAmount = 0f;
			DTL_onSetFeedback.gameObject.SetActive(true);
			DTL_onSetFeedback.DOKill();
			DTL_onSetFeedback.DOColor(Color.white, 0.3f).SetDelay(0.7f);
			DTL_onSetFeedback.DOFillAmount(1f, 0.8f).OnComplete(() => DTL_onSetFeedback.gameObject.SetActive(false));
		}


		/// <summary>
		/// Timeline: in embarquement the circles of confirmed warriors animate and the routine
		/// waits 2 s; then lines and cadres animate, it waits 1.5 s, and the logic is updated. That
		/// makes 3.5 s in embarquement and 1.5 s in the other modes before OnAnimationComplete.
		/// </summary>
		IEnumerator AnimationTransfert(List<LyokoGuerrier> confirmedLW) 
		{
			EvdevoTools.DebugLogList.LogSkTrans("animate skidTransfer of type " + logicAction.skidTransMode + " | confirmedLW=" + confirmedLW.Count);
			/* pour l'embarquement :
			 * attendre le réordonnancement
			 * sselect pour tous les autres qui ne sont pas ceux qui embarquent
			 */
			if(logicAction.skidTransMode == SkidTransMode.embarquement)
			{
				for (int u = 0; u < ebq_circles.Length; u++)
					if (confirmedLW.Contains(ebq_circles[u].lgRef))
						ebq_circles[u].AnimEmbarquer();
				yield return new WaitForSeconds(2f);
			}

			// Lines must get their warriors for the current mode before AnimTransfer is chosen by
			// each line's lgRef.
			SetupLines();
			
			for (int i = 0; i < lightsLines.Length; i++)
				if (confirmedLW.Contains(lightsLines[i].lgRef))
					lightsLines[i].AnimTransfer();

			// cadres
			if (logicAction.skidTransMode == SkidTransMode.embarquement)
			{
				// In embarquement and detranslation the cadres are reassigned before their fill
				// animation; debarquement and translation animate the cadres as they are.
				SetCadres();                        // les cadres marquent le status
				CallCadresFill();                   
			}
			else if (logicAction.skidTransMode == SkidTransMode.debarquement)
			{
				CallCadresDebarquement();           // tout ne fonctionne pas de la même façon... circles embarquent petite anim avec onanimcomplete
			}
			else if (logicAction.skidTransMode == SkidTransMode.translation)
			{
				CallCadresTranslation();


			}
			else if (logicAction.skidTransMode == SkidTransMode.detranslation)
			{
				SetCadres();                        // les cadres marquent le status
				CallCadresFill_DTL();
			}



			yield return new WaitForSeconds(1.5f);

			// The state change happens only after the visuals have played; the confirmed list is
			// the one built by AnimerTransfert.
			logicAction.OnAnimationComplete(confirmedLW);

			/* pour le débarquement :
			 * attendre le réordonançement
			 * select pour tous les autres qui ne sont pas des servos (réaffichage du bouton node, le client a peut être ré-acquis le contrôle de son bouton sk)
			 */
			if (logicAction.skidTransMode == SkidTransMode.debarquement)
				for (int i = 0; i < dbq_circles.Length; i++)
					dbq_circles[i].AnimDebarquer();

			// Rebuilds the circles from the state left by OnAnimationComplete before the window is
			// unlocked.
			UpdateCircleVisuals();

			IsAnimating = false;
		}
		#endregion


		#region updates


		public void CheckMissionBloc()
		{
			bloc.gameObject.SetActive(!MissionManager.started);
		}

		/// <summary>
		/// Skipped while the window's object is inactive.
		/// </summary>
		public void OnDriversUpdate()
		{
			if(!gameObject.activeSelf) { return; }
			SetupSkidBtn();
		}

		/// <summary>
		/// Each navskid cadre reflects whether its navskid is docked; cadres whose names match no
		/// navskid are not touched.
		/// </summary>
		public void UpdateCadresStatus()
		{
			foreach (SkTransCadre c in cadres)
			{
				if (c.name.Contains("navskidP"))
				{
					c.UpdateFromNavskidStatus(Navskid.GetNavskidByName("navskidP").IsDocked());
				}
				else if (c.name.Contains("navskidR"))
				{
					c.UpdateFromNavskidStatus(Navskid.GetNavskidByName("navskidR").IsDocked());
				}
				else if (c.name.Contains("navskidY"))
				{
					c.UpdateFromNavskidStatus(Navskid.GetNavskidByName("navskidY").IsDocked());
				}
				else if (c.name.Contains("navskidS"))
				{
					c.UpdateFromNavskidStatus(Navskid.GetNavskidByName("navskidS").IsDocked());
				}
			}
		}

		public void PrintNavskidR()
		{
			Debug.Log(VarG.navskidR.seaDriver != null ? "VarG.navskidR.LGRef = " + VarG.navskidR.seaDriver.nomTraduit : "VarG.navskidR.LGRef = NULL");
		}

		/// <summary>
		/// Picks one warrior per cadre: the Skidbladnir driver, or the driver of a docked navskid.
		/// If that gives null, it falls back to the warrior set on the pod of the vehicle whose
		/// name is the cadre name without "cadre_". For example, "cadre_navskidR" while navskidR is
		/// adrift looks up SeaVehicle "navskidR".
		/// </summary>
		private void SetCadres()
		{
			LyokoGuerrier LG;
			for (int i = 0; i < cadres.Length; i++)
			{
				if (cadres[i].name.Contains("skidbladnir"))
				{
					LG = VarG.skidbladnir.seaDriver;
				}
				else if (cadres[i].name.Contains("navskidP") && VarG.navskidP.adriftStatus == AdriftStatus.docked)
				{
					LG = VarG.navskidP.seaDriver;
				}
				else if (cadres[i].name.Contains("navskidR") && VarG.navskidR.adriftStatus == AdriftStatus.docked)
				{
					LG = VarG.navskidR.seaDriver;
				}
				else if (cadres[i].name.Contains("navskidY") && VarG.navskidY.adriftStatus == AdriftStatus.docked)
				{
					LG = VarG.navskidY.seaDriver;
				}
				else if (cadres[i].name.Contains("navskidS") && VarG.navskidS.adriftStatus == AdriftStatus.docked)
				{
					LG = VarG.navskidS.seaDriver;
				}
				else
				{
					LG = null;
				}
				if (LG == null)
				{
					LG = LyokoGuerrierUtils.GetLwSetOnPod(SeaVehicle.GetByName(cadres[i].name.Replace("cadre_", "")));
				}

				cadres[i].SetLw(LG);
			}
		}

		/// <summary>
		/// Recolors only the current mode's circles; the nothing mode matches no case. Exceptions
		/// are shown through MSG.AffCriticalInfo and do not propagate.
		/// </summary>
		public void UpdateCircleColors()
		{
			EvdevoTools.DebugLogList.LogSkTrans("UpdateCircleColors");
			try
			{
				switch (logicAction.skidTransMode)
				{
					case SkidTransMode.debarquement:
						foreach (SkTransCircle s2 in dbq_circles)
							s2.UpdateColor();
						break;
					case SkidTransMode.embarquement:
					{
						foreach (SkTransCircle s3 in ebq_circles)
							s3.UpdateColor();
						break;
					}
					case SkidTransMode.translation:
					{
						foreach (SkTransCircle s in tsl_circles)
							s.UpdateColor();
						break;
					}
					case SkidTransMode.detranslation:
					{
						foreach (SkTransCircle s4 in dtl_circles)
							s4.UpdateColor();
						break;
					}
				}
			}
			catch (Exception e)
			{
				MSG.AffCriticalInfo("UpdateCircleColors: " + e, null);
			}
		}

		void CallCadresDebarquement()
		{
			for (int i = 0; i < cadres.Length; i++)
			{
				cadres[i].AnimDebarquer();
			}
		}

		void CallCadresTranslation()
		{
			for (int i = 0; i < cadres.Length; i++)
			{
				cadres[i].AnimTranslater();
			}
		}

		/// <summary>
		/// The flag is passed unchanged to every cadre; SetTransMode passes true.
		/// </summary>
		void CallCadresFill(bool onlyThoseAlreadyInsideSkid = false)
		{
			for (int i = 0; i < cadres.Length; i++)
			{
				cadres[i].AnimEmbarquer(onlyThoseAlreadyInsideSkid);
			}
		}

		void CallCadresFill_DTL(bool onlyThoseAlreadyInsideSkid = false)
		{
			for (int i = 0; i < cadres.Length; i++)
			{
				cadres[i].AnimDetranslater(onlyThoseAlreadyInsideSkid);
			}
		}

		/// <summary>
		/// Assigns warriors to the current mode's circles, then recolors them; the recolor runs
		/// even if the assignment threw, since that exception is caught first.
		/// </summary>
		public void UpdateCircleVisuals()
		{
			try
			{
				switch (logicAction.skidTransMode)
				{
					case SkidTransMode.debarquement:
						{
							foreach (SkTransCircle s2 in dbq_circles)
								s2.SetAutoLw_DBQ();
							break;
						}
					case SkidTransMode.embarquement:
						{
							foreach (SkTransCircle s3 in ebq_circles)
								s3.SetAutoLw_EBQ();
							break;
						}
					case SkidTransMode.translation:
						{
							foreach (SkTransCircle s in tsl_circles)
							{
								s.SetAutoLw_TLS();
							}
							break;
						}
					case SkidTransMode.detranslation:
						{
							foreach (SkTransCircle s4 in dtl_circles)
								s4.SetAutoLw_DTL();
							break;
						}
				}
			}
			catch (Exception e)
			{
				MSG.AffCriticalInfo("SetCircles: " + e, null);
			}

			UpdateCircleColors();
		}

		/// <summary>
		/// Gives every light line its warrior for the current mode; AnimationTransfert relies on
		/// this before it picks the lines to animate.
		/// </summary>
		void SetupLines()
		{
			try
			{
				switch (logicAction.skidTransMode)
				{
					case SkidTransMode.debarquement:
						{
							foreach (SkTransLightLine s2 in lightsLines)
								s2.SetAutoLw_DBQ();
							break;
						}
					case SkidTransMode.embarquement:
						{
							foreach (SkTransLightLine s3 in lightsLines)
								s3.SetAutoLw_EBQ();
							break;
						}
					case SkidTransMode.translation:
						{
							foreach (SkTransLightLine s in lightsLines)
								s.SetAutoLw_TSL();
							break;
						}
					case SkidTransMode.detranslation:
						{
							foreach (SkTransLightLine s4 in lightsLines)
								s4.SetAutoLw_DTL();
							break;
						}
				}
			}
			catch (Exception e)
			{
				MSG.AffCriticalInfo("SetLines: " + e, null);
			}
		}

		/// <summary>
		/// Resolves each button's warrior like SetCadres, but with no pod fallback, so a button for
		/// an adrift navskid gets null.
		/// </summary>
		void SetupSkidBtn()
		{
			try
			{
				EvdevoTools.DebugLogList.LogSkTrans("SetupSkidBtn");
				LyokoGuerrier LG = null;

				foreach (BtnSkidLw r in btnSkidLw)
				{
					if (r.name.Contains("skidbladnir"))
					{
						LG = VarG.skidbladnir.seaDriver;
					}
					else if (r.name.Contains("navskidP") && VarG.navskidP.adriftStatus == AdriftStatus.docked)
					{
						LG = VarG.navskidP.seaDriver;
					}
					else if (r.name.Contains("navskidR") && VarG.navskidR.adriftStatus == AdriftStatus.docked)
					{
						LG = VarG.navskidR.seaDriver;
					}
					else if (r.name.Contains("navskidY") && VarG.navskidY.adriftStatus == AdriftStatus.docked)
					{
						LG = VarG.navskidY.seaDriver;
					}
					else if (r.name.Contains("navskidS") && VarG.navskidS.adriftStatus == AdriftStatus.docked)
					{
						LG = VarG.navskidS.seaDriver;
					}
					else
					{
						LG = null;
					}

					if (VarG.skidbladnir.seaDriver == null) { EvdevoTools.DebugLogList.LogSkTrans("VarG.skidbladnir.LGRef is NULL"); }
					if (VarG.navskidP.seaDriver == null) { EvdevoTools.DebugLogList.LogSkTrans("VarG.navskidP.LGRef is NULL"); }
					r.SetLw(LG);
				}
			}
			catch (Exception e)
			{
				MSG.AffCriticalInfo("SetSkidBtn: " + e, null);
			}
		}

		/// <summary>
		/// Buttons first, then circles.
		/// </summary>
		void RAZ()
		{
			SetupSkidBtn();
			UpdateCircleVisuals();
		}

		public void AnmOnSetModeComplete()
		{
			EvdevoTools.DebugLogList.LogSkTrans("anim on set mode Complete");
			SetupSkidBtn();
			UpdateCircleVisuals();
		}

		public void OnLwDevirted()
		{
			if (!logicAction.IsOpen()) return;
			UpdateCircleVisuals();
			SetCadres();
		}
		#endregion

		/// <summary>
		/// PushFront(false) runs only when the mode really changes, e.g. going from translation to
		/// embarquement, but not when embarquement is chosen again.
		/// </summary>
		public void SetTransMode(SkidTransMode transMode)
		{
			if (animator.GetInteger("transMode") != (int)transMode) logicAction.PushFront(false);

			animator.SetInteger("transMode", (int)transMode); 
			UpdateCircleVisuals();
			SetCadres();
			// prepare cadres: they need to be filled to skip animation with one cadre
			CallCadresFill(true);
			// prepare lights: auto lw sets onfx alpha to 1
			SetupLines();

			// French and Spanish get one set of abbreviations; every other language gets the
			// second.
			string layman_transMode = "";

			switch (transMode)
			{
				case SkidTransMode.embarquement:
					{
						layman_transMode = VarG.langage == "fr" || VarG.langage == "es" ? "EBQ" : "EIN";
						break;
					}
				case SkidTransMode.debarquement:
					{
						layman_transMode = VarG.langage == "fr" || VarG.langage == "es" ? "DBQ" : "EOUT";
						break;
					}
				case SkidTransMode.translation:
					{
						layman_transMode = VarG.langage == "fr" || VarG.langage == "es" ? "TSL" : "TLI";
						break;
					}
				case SkidTransMode.detranslation:
					{
						layman_transMode = VarG.langage == "fr" || VarG.langage == "es" ? "DTL" : "TLO";
						break;
					}
			}

			// The nothing mode leaves the previous label in place.
			if (transMode != SkidTransMode.nothing)
				currentModeTXT.text = MSG.GetWord(transMode.ToString()).ToUpper() + " [<color=white>" + layman_transMode + "</color>]";
		}

		/// <summary>
		/// Refreshes circles, cadres and buttons after a warrior moves to or from a pod.
		/// </summary>
		public void OnPodLwTransition()
		{
			UpdateCircleVisuals();
			SetCadres();
			SetupSkidBtn();
		}

		/// <summary>
		/// Returns null when no sprite matches; _LG must not be null, since its character is read.
		/// </summary>
		public Sprite GetLwCircleMiniature(LyokoGuerrier _LG)
		{

			foreach (Sprite spr in bodyCircles)
			{
				if (spr.name == "skidEmbarquement_" + _LG.character.ToString())
				{
					return spr;
				}
			}

			return null;
		}

		

		/// <summary>
		/// Only changes highlights: a button is lit when its warrior is in the current mode's
		/// selection, and embarquement clears them all.
		/// </summary>
		public void UpdateUserButtonsOnly()
		{
			PrgSkidTrans logic = logicAction;
			switch (logic.skidTransMode)
			{
				case SkidTransMode.debarquement:
					{
						foreach(BtnSkidLw m in btnSkidLw)
							m.HighlightConstantSelection(logic.dbqSelection.Contains(m.lgREF));
						break;
					}
				case SkidTransMode.translation:
					{
						foreach (BtnSkidLw m in btnSkidLw)
							m.HighlightConstantSelection(logic.tslSelection.Contains(m.lgREF));
						break;
					}
				case SkidTransMode.detranslation:
					{
						foreach (BtnSkidLw m in btnSkidLw)
							m.HighlightConstantSelection(logic.dtlSelection.Contains(m.lgREF));
						break;
					}
				case SkidTransMode.embarquement:
					{
						foreach (BtnSkidLw m in btnSkidLw)
							m.HighlightConstantSelection(false);
						break;
					}
			}
		}
	}
}
