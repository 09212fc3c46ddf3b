/*
 * Runs a compile panel for one software code. Configurer stores the code, resets the shared 3D
 * view and the four side bars, and then shows the bar set that matches the code type. DoCompile
 * checks the panel state and the code's coding status, then moves to compiling and starts the 3D
 * animation. Anm_OnSlideFolded performs the compile itself, shows a green or red result, sets the
 * result state and notifies the editor graph on the same OS. compilerState links these calls and
 * is reset to waitCompileStart each time the panel opens.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using IFSCL.AbstractWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.UI;
using IFSCL.RealWorld;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using UnityEngine.Analytics;
using IFSCL.Programs.Helpers;

namespace IFSCL.Programs
{
	public class FMacroCodeCompilerPrefab : FContentPrefab<PrgMacroCodeCompiler>
	{
		/// <summary>
		/// Warrior whose costume materials are loaded into the 3D view when a mater code is
		/// configured.
		/// </summary>
		public CharacterBase selectedLG = CharacterBase.Ulrich;
		public CompilerState compilerState;
		public Animator MainAnim;
		public Image IconResult;
		public CarreauxSept carreauxSept;
		public GameObject RBup_text;
		public GameObject RBup_pulsations;
		public GameObject RB_dna;
		public GameObject RB_bars;
		public SoftwareCode software;
		public AutoCloseGauge autocloseGauge_red;
		public AutoCloseGauge autocloseGauge_green;
		
		public override void OnOpenStarted(bool direct)
		{
			autocloseGauge_red.gameObject.SetActive(false);
			autocloseGauge_green.gameObject.SetActive(false);
			
			// Without this reset, a panel reopened after a result would keep answering
			// compilationAlreadyEnded.
			this.compilerState = CompilerState.waitCompileStart;
		}
		
		/// <summary>
		/// Each matching branch returns early, leaving only its own bars visible: mater codes get
		/// the DNA strand and pulsations, while AC and VD powers get the bars and text.
		/// </summary>
		public void Configurer(SoftwareCode _software)
		{
			software = _software;
			
			if (Application.isPlaying)
			{
				MacrocodeCompiler_Mater3D.Instance.Hide(true);
			}

			if (carreauxSept.gameObject.activeSelf)
			{
				carreauxSept.Raz(true);
			}

			/// INIT BARRES GAUCHE / DROITE -------------------------------------
			RB_dna.SetActive(false);
			// All four bars are hidden first so that none stays visible from a previously
			// configured code.
			RB_bars.SetActive(false);
			RBup_pulsations.SetActive(false);
			RBup_text.SetActive(false);

			if (Application.isPlaying)
			{
				MacrocodeCompiler_Mater3D.Instance.Show(false);
				// A null code still sets up the 3D view, using the unknown content type.
				if (_software == null)
				{
					MacrocodeCompiler_Mater3D.Instance.SetupContentType(CdContentType.unknown, logicAction.osTarget);
				}
				else
				{
					MacrocodeCompiler_Mater3D.Instance.SetupContentType(_software.codeType, logicAction.osTarget);
				}
			}

			
			if (_software != null)
			{
				if (InventoryUtils.IsMaterCd(_software.codeType))
				{
					//charger Lg adequat
					if (Application.isPlaying)
					{
						SwapLG_WithMaterMats.DO(
							MacrocodeCompiler_Mater3D.Instance.lgSwapper,
							this.selectedLG,
							LyokoGuerrier.GetByCharacter(this.selectedLG).GetLyokoCostumeType(),
							null,
							null,
							MacrocodeCompiler_Mater3D.Instance.mats
						);
					}

					//show adn strand
					RB_dna.SetActive(true);
					RBup_pulsations.SetActive(true);
					return;
				}else if (_software == SoftwareCode.GetByEnum(CdContentType.loremIpsum))
				{
					// Lorem ipsum only triggers a thought bubble and gets no bars.
					BubbleThoughtManager.Call(BubbleT.forLoremIpsum,"","","","");
					return;
				}else
				{
					switch (_software.codeType)
					{
						case CdContentType.LyokoPower_AC:
							RB_bars.SetActive(true);
							RBup_text.SetActive(true);
							return;
						case CdContentType.LyokoPower_VD:
							RB_bars.SetActive(true);
							RBup_text.SetActive(true);
							return;
						default:
							break;
					}
				}
				
				// Reached by any non-null code that is not a mater code, lorem ipsum, AC or VD.
				MSG.AffCriticalInfo($"software {_software.GetTranslatedName()} not yet supported by compiler",null,true);
			}
		}

		public void DoCompile()
		{
			// Lorem ipsum is tested first and never reaches the compiling state.
			if (software == SoftwareCode.GetByEnum(CdContentType.loremIpsum))
			{
				BubbleThoughtManager.Call(BubbleT.forLoremIpsum,"","","","");
			}else if (this.software != null)
			{
				// Rejects a second request while the animation is still running.
				if (this.compilerState == CompilerState.compiling)
				{
					this.logicAction.CompAnomalySentence("compilationInProgress");
				}else{

					switch (this.software.codingStatus)
					{
						case CodingStatus.coded:
						case CodingStatus.uncoded:
							// Only coded and uncoded codes may compile; every other status is
							// refused with unresolvedIssuesLeft.
							if (this.compilerState == CompilerState.result)
							{
								this.logicAction.CompAnomalySentence("compilationAlreadyEnded");
							}else{
								if (this.logicAction.IsOpen())
								{
									// The state is set before the animation starts, so repeated
									// calls during it hit the guard above.
									this.compilerState = CompilerState.compiling;
									MacrocodeCompiler_Mater3D.Instance.DoAnim();
									PlayOneShot(BanqueSonore.Instance.data.materEarthTest);

								}else
								{
									//give sentence to say : "I can't beleive I left an OS opened!"
									this.logicAction.PrintNotOpened();
								}
							}
							break;
						default:
							this.logicAction.CompAnomalySentence("unresolvedIssuesLeft");
							break;
					}
				}
			}
		}

		public void Anm_OnSlideFolded()
		{
			// TryCompile alone decides success or failure; either way the state ends at result, so
			// DoCompile refuses another run until the next open.
			if (this.software.TryCompile())
			{
				// The analytics event is recorded only outside the editor, with the code type as
				// its single parameter.
				if(!Application.isEditor)
				{
					string EventName = "compilerSuccess";
					Dictionary<string, object> EventValues = new Dictionary<string, object>();
					EventValues.Add("programType", this.software?.codeType.ToString());   //the parameters to report

					Analytics.CustomEvent(EventName, EventValues);    //record the event
				}
				
				this.IconResult.sprite = GameSceneData.instance.iconGreenPlus;
				PlayOneShot(BanqueSonore.Instance.data.materEarthReussite);
				
				logicAction.PrintWord("compilationSuccessful");
			}else
			{
				this.IconResult.sprite = GameSceneData.instance.iconRedAnomaly;
				PlayOneShot(BanqueSonore.Instance.data.materEarthEchec);
				
				logicAction.PrintWord("compilationFailed", MSGcolor.red);
			}
			this.compilerState = CompilerState.result;
			
			
			// The editor program running on the same OS is told that compilation has ended.
			ProgramsF.GetAByOS<PrgMacroCodeEditor>(this.logicAction.osTarget).graph.OnCompilationEnds_OrClose();
		}

		public void sonConfirmSlide()
		{
			// Played through the program at volume 1.
			this.logicAction.PlayOneShot(BanqueSonore.Instance.data.materEarthConfirmSlide,1);
		}
	}
}
