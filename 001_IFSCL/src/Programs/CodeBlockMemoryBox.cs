/*
 * Holds the player's arrangement of code blocks for one piece of software and checks it. Config
 * sizes codeBlockTypes to the software's non-forgettable blocks and, when coding is active, fills
 * the slots in order through SetCodeBlock. Later edits also go through SetCodeBlock, which redraws
 * labels and the memory gauge via UpdateText. SimulateBlockCodes runs the Simulation coroutine,
 * which ends either in success or in CancelSim. isSimulating blocks edits and second simulations
 * meanwhile; simulateSuccessful is cleared by every accepted edit and gates SaveStructure, and
 * RazStructure stops the coroutine and resets the state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IFSCL;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using Random = System.Random;

namespace IFSCL.Programs
{
	public class CodeBlockMemoryBox : MonoBehaviour
	{
		
		public Animator animator;

		public GameObject[] boxes;

		public GameObject[] baseBoxes;

		public Image gauge;

		public Image gaugeGradientBG;

		public TextMeshProUGUI gaugeQuantityTXT;

		public Image[] cerclons;

		[FormerlySerializedAs("program")]
		public FContentPrefab programContent;

		public GameObject gradientWarning;

		/// <summary>
		/// Memory limit in Kbits for the gauge and the size check; Config replaces this default
		/// with the software's expected limit.
		/// </summary>
		public int maxQuantity = 95;

		public CodeBlockType[] codeBlockTypes = new CodeBlockType[3];

		public SoftwareCode software;

		public Color[] greens;

		public Color[] reds;

		public bool isSimulating = false;
		public Coroutine sim;

		public bool simulateSuccessful = false;

		public void Show()
		{
			base.gameObject.SetActive(true);

			gradientWarning.SetActive(false);
			
			this.animator.Play("BlockCodeMemoryBoxAppear");
			
			programContent.PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_showSoftware);
		}

		/// <summary>
		/// For example, a software with five blocks of which two are forgettable gets three slots:
		/// boxes 0 to 2 are shown and the rest hidden. When coding is not active the slots keep the
		/// enum's default value. Otherwise each slot is filled in block order, and a fill that
		/// SetCodeBlock refuses (simulation running or console text input) leaves that slot at its
		/// default.
		/// </summary>
		public void Config(SoftwareCode softwareCode)
		{
			this.software = softwareCode;
			this.maxQuantity = softwareCode.GetExpectedMemoryLimit();
			this.codeBlockTypes = new CodeBlockType[softwareCode.codeBlocks.Count((SoftwareCodeBlock x) => !IsForgettableBlock(x.blockType))];
			
			
			Debug.Log(softwareCode.nom + " has " + this.codeBlockTypes.Length + " block codes");
			
			for (int j = 0; j < this.boxes.Length; j++)
			{
				if (j >= this.codeBlockTypes.Length)
				{
					this.boxes[j].SetActive(false);
				}
				else
				{
					this.boxes[j].SetActive(true);
				}
			}
			if (this.software.codingStatus != CodingStatus.Active)
			{
				return;
			}
			var count = 0;
			foreach (SoftwareCodeBlock scb in this.software.codeBlocks.Where(scb => !IsForgettableBlock(scb.blockType)))
			{
				SetCodeBlock(count, scb.blockType);
				count++;
			}
		}

		public static int GetCodeBlockSize(CodeBlockType block)
		{
			return SoftwareCodeBlock.GetCodeBlockSize(block);
		}

		public static bool IsForgettableBlock(CodeBlockType block)
		{
			return SoftwareCodeBlock.IsForgettableBlock(block);
		}

		public int GetTotalQuantityFromBlocks(CodeBlockType[] codeBlockList)
		{
			return codeBlockList.Sum(GetCodeBlockSize);
		}

		/// <summary>
		/// Labels read index, underscore, block type, such as "2_" followed by the type name. The
		/// gauge text looks like "100/95Kbits". The fill can pass 1, and colours turn red only when
		/// the total is strictly over the limit, so exactly 95 of 95 stays green.
		/// </summary>
		public void UpdateText(int fromID = -1)
		{
			int j = 0;
			foreach (CodeBlockType codeBlockType in this.codeBlockTypes)
			{
				if (j < this.boxes.Length)
				{
					this.boxes[j].GetComponentInChildren<TextMeshProUGUI>().text = j + "_" + codeBlockType;
				}
				j++;
			}
			if (fromID != -1 && j < this.boxes.Length)
			{
				this.boxes[fromID].GetComponentInChildren<Animator>().Play("CodeBlockPreviewChange", 0, 0f);
			}
			
			int totalQuantity = this.GetTotalQuantityFromBlocks(this.codeBlockTypes);
			this.gaugeQuantityTXT.text = totalQuantity + "/" + this.maxQuantity + "Kbits";
			this.gauge.fillAmount = (float)totalQuantity / (float)this.maxQuantity;
			UpdateGaugeColor(totalQuantity > this.maxQuantity);
			return;
			
			void UpdateGaugeColor(bool toRed)
			{
				if (toRed)
				{
					foreach (Image i in cerclons)
					{
						i.color = reds[0];
					}
					gaugeQuantityTXT.color = reds[0];
					gaugeGradientBG.color = reds[1];
				}
				else
				{
					foreach (Image i in cerclons)
					{
						i.color = greens[0];
					}
					gaugeQuantityTXT.color = greens[0];
					gaugeGradientBG.color = greens[1];
				}
				
				gradientWarning.SetActive(toRed);
			}
		}

		/// <summary>
		/// Refusals print a warning, leave the slot unchanged and return false. A stored block
		/// resets simulateSuccessful, so an older successful simulation can no longer back
		/// SaveStructure.
		/// </summary>
		public bool SetCodeBlock(int id, CodeBlockType codeBlock)
		{
			if (this.isSimulating)
			{
				programContent.link.PrintSentence("anotherActionIsAlreadyInProgress", MSGcolor.Orange);
				return false;
			}
			if (ProgramsF.GetAByOS<PrgConsoleCode>(programContent.osTarget).graph.IsInputtingText())
			{
				programContent.link.PrintSentence("anotherActionIsAlreadyInProgress", MSGcolor.Orange);
				return false;
			}
			if (id < 0)
			{
				programContent.link.PrintSentence("blockNumTooLow", MSGcolor.Orange);
				return false;
			}
			if (id >= this.codeBlockTypes.Length)
			{
				programContent.link.PrintSentence("blockNumTooHigh", MSGcolor.Orange);
				return false;
			}
			programContent.link.PrintText(MSG.GetSentence("setCodeBlockX_AT_NUM").Replace("[X]", codeBlock.ToString()).Replace("[NUM]", id.ToString()));
			this.codeBlockTypes[id] = codeBlock;
			this.simulateSuccessful = false;
			this.UpdateText(id);
			programContent.PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_startCompil);
			return true;
		}

		public void SimulateBlockCodes()
		{
			if (this.isSimulating)
			{
				programContent.link.PrintSentence("anotherActionIsAlreadyInProgress", MSGcolor.Orange);
				return;
			}
			if (ProgramsF.GetAByOS<PrgConsoleCode>(programContent.osTarget).graph.IsInputtingText())
			{
				programContent.link.PrintSentence("anotherActionIsAlreadyInProgress", MSGcolor.Orange);
				return;
			}
			if (this.software == null)
			{
				MSG.AffDebugInfo("software is null but shouldn't");
				return;
			}
			// The flag is set before the coroutine starts so that edits and repeated calls are
			// refused right away.
			this.isSimulating = true;
			programContent.PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simStart);
			ProgramsF.GetAByOS<PrgConsoleCode>(programContent.osTarget).AddSimulateIntro();
			sim = StartCoroutine(this.Simulation());
		}

		/// <summary>
		/// Checks run in order. First the total size is compared against maxQuantity. Then the
		/// reference list taken from the software's non-forgettable blocks is replayed on the
		/// console. Finally each reference type must occur exactly once among the player's slots.
		/// Slot order is not compared: with reference A, B, C the slots C, A, B pass, while A, A, C
		/// stop at A with a count of 2.
		/// </summary>
		private IEnumerator Simulation()
		{
			ProgramsF.GetAByOS<PrgFdPlayer>(programContent.osTarget).graph.StartSim();
			
			foreach (GameObject box in this.baseBoxes)
			{
				box.GetComponentInChildren<Animator>().Play("CodeBlockPreviewSim", 0, 0f);
				yield return new WaitForSeconds(0.1f);
			}
			
			int quantity = this.GetTotalQuantityFromBlocks(this.codeBlockTypes);
			
			// A total equal to the limit is accepted; only a larger one cancels.
			if (quantity > this.maxQuantity)
			{
				CancelSim(AnomalyString.KoTooLongCodeBlocks);
			}
			else
			{
				var blocksRef = new List<CodeBlockType>();
				
				var id = 0;
				foreach (var bC in software.codeBlocks.Where(block => !IsForgettableBlock(block.blockType)))
				{
					blocksRef.Add(bC.blockType);

					if (id < boxes.Length)
					{
						boxes[id].GetComponentInChildren<Animator>().Play("CodeBlockPreviewSim", 0, 0f);
					}
					id++;
					
					ProgramsF.GetAByOS<PrgConsoleCode>(programContent.osTarget).AddSimulateCodeBlock(bC.blockType);

					programContent.PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simWin);
					yield return new WaitForSeconds(0.25f);
				}
				
				
				
				id = 0;
				// ReSharper disable once LoopCanBeConvertedToQuery
				foreach (var bt in blocksRef)
				{
					int count = codeBlockTypes.Where(x => x == bt).ToArray().Length;
					
					if (count != 1)
					{
						Debug.Log(bt + " not found or too much ("+count+")");
						CancelSim(AnomalyString.KoCodeBlockCouldntBeFound);
						yield break;
					}
					
					ProgramsF.GetAByOS<PrgConsoleCode>(programContent.osTarget).AddSimulateBlockCodeCheck(bt);
					yield return new WaitForSeconds(0.5f);
					
					id++;
				}


				ProgramsF.GetAByOS<PrgConsoleCode>(programContent.osTarget).AddSimulateEnd();
				programContent.PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simLine);
				this.isSimulating = false;
				this.simulateSuccessful = true;
				MSG.PrintWord("codeBlockSimSuccess", programContent.osTarget);
				PrgResolve.ExecutionMultiple(programContent.osTarget, "green", programContent.link.GetFenetreConfig());
				foreach (GameObject box in this.boxes)
				{
					box.GetComponentInChildren<Animator>().Play("CodeBlockPreviewChange", 0, 0f);
				}
				foreach (GameObject box in this.baseBoxes)
				{
					box.GetComponentInChildren<Animator>().Play("CodeBlockPreviewChange", 0, 0f);
				}
				ProgramsF.GetAByOS<PrgFdPlayer>(programContent.osTarget).graph.EndSim();
			}
			yield break;
		}

		/// <summary>
		/// Clearing both flags lets the player edit and simulate again, and a failed run can never
		/// satisfy SaveStructure.
		/// </summary>
		public void CancelSim(AnomalyString ano)
		{
			programContent.PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simFail);
			
			programContent.link.CompAnomaly(ano);
			
			this.isSimulating = false;
			
			this.simulateSuccessful = false;
			
			foreach (GameObject box in this.boxes)
			{
				box.GetComponentInChildren<Animator>().Play("CodeBlockPreviewChange", 0, 0f);
			}
			foreach (GameObject box in this.baseBoxes)
			{
				box.GetComponentInChildren<Animator>().Play("CodeBlockPreviewChange", 0, 0f);
			}
			
			ProgramsF.GetAByOS<PrgFdPlayer>(programContent.osTarget).graph.EndSim();
		}

		public bool SaveStructure()
		{
			if (isSimulating)
				return false;
			if (!simulateSuccessful)
			{
				// Error simulation non-réalisée / non réussie.
				MSG.PrintWord("successfulSimMissing", programContent.osTarget, MSGcolor.Orange);
				return false;
			}
			
			MSG.PrintWord("codeBlockSaveSuccess", programContent.osTarget);
			
			return true;
		}
		

		/// <summary>
		/// Stopping the coroutine first keeps an interrupted Simulation from later setting the
		/// flags or printing its result after the reset.
		/// </summary>
		public void RazStructure()
		{
			if(sim != null)
				StopCoroutine(sim);
			
			base.gameObject.SetActive(false);
			this.software = null;
			this.codeBlockTypes = new CodeBlockType[0];
			this.simulateSuccessful = false;
			this.isSimulating = false;
		}
	}
}
