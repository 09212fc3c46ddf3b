/*
 * Builds and tracks the softwares to code. The static constructor creates four, each with a
 * generated main text and one six-line block per block type, starting in STRUCT.
 * OnStructureCompleted moves the status to STARTED. AutoUpdateStatus then switches it between
 * ReadyToSyncCompilation and Error as blocks gain or lose issues and missing data merges, and
 * TryCompile or an upload can end it in Compiled. Issues are broken into and restored on block
 * lines, while UpdateCodeContentMarks marks the main text's block lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IFSCL.Programs
{
	public class SoftwareCode
	{
		public static List<SoftwareCode> liste = new List<SoftwareCode>();

		public string nom;
		public CdContentType codeType;
		public CodingStatus codingStatus;
		public List<SoftwareCodeBlock> codeBlocks = new List<SoftwareCodeBlock>();
		public string codeContent;
		public List<int> blockLineNumsInMain = new List<int>();
		public int totalRetakesNeeded;
		public int revisionNumber;
		public DateTime lastEditDate;
		public bool loadedOnce;
		public bool securedByMasterCode;

		/// <summary> The softwares the story names, each with its code blocks, waiting for their structure. </summary>
		static SoftwareCode()
		{
			Create("EntranceDataCheck", CdContentType.EntranceDataCheck, CodeBlockType.KENJI1, CodeBlockType.KENJI2);
			Create("SectorSecurisationCheck", CdContentType.SectorSecurisationCheck, CodeBlockType.KENJI1, CodeBlockType.KENJI2);
			Create("MonitoringUploc", CdContentType.MonitoringUploc, CodeBlockType.KENJI1, CodeBlockType.LyokoWorld);
			Create("loremIpsum", CdContentType.loremIpsum, CodeBlockType.User);
		}

		static void Create(string _nom, CdContentType _codeType, params CodeBlockType[] _blocks)
		{
			SoftwareCode code = new SoftwareCode { nom = _nom, codeType = _codeType, codingStatus = CodingStatus.STRUCT };
			List<string> main = new List<string> { "program " + _nom + "() {", "\tinit(memory);" };
			foreach (CodeBlockType blockType in _blocks)
			{
				// main.Count before the Add is the block line's index: two blocks give header 0,
				// init 1, blocks 2 and 3, exit 4 and brace 5, so blockLineNumsInMain is [2, 3].
				code.blockLineNumsInMain.Add(main.Count);
				main.Add("\tblock " + blockType + ";");
				code.codeBlocks.Add(new SoftwareCodeBlock
				{
					blockType = blockType,
					codeContent = new[]
					{
						"void " + blockType + "_run(data) {",
						"\tvar link = data.open(\"" + blockType + "\");",
						"\tlink.check(signature);",
						"\tlink.merge(buffer);",
						"\treturn link.close();",
						"}"
					}
				});
			}
			main.Add("\texit(0);");
			main.Add("}");
			code.codeContent = string.Join("\n", main);
			liste.Add(code);
		}

		public static SoftwareCode GetByEnum(CdContentType _codeType, bool canBeNull = false)
		{
			SoftwareCode found = liste.FirstOrDefault(s => s.codeType == _codeType);
			// A missing type returns null, logging an error unless canBeNull is set.
			if (found == null && !canBeNull)
				Debug.LogError("cannot find SoftwareCode " + _codeType);
			return found;
		}

		public string GetTranslatedName()
		{
			return nom;
		}

		public int GetBlockLine_Num(int blockIndex)
		{
			return blockLineNumsInMain[blockIndex];
		}

		public int GetExpectedMemoryLimit()
		{
			// Sums the sizes of blocks that are not forgettable: MonitoringUploc gives KENJI1 30
			// plus LyokoWorld 45, so 75.
			return codeBlocks.Where(b => !SoftwareCodeBlock.IsForgettableBlock(b.blockType)).Sum(b => SoftwareCodeBlock.GetCodeBlockSize(b.blockType));
		}

		public void SetCodingStatus(CodingStatus _codingStatus, bool direct)
		{
			codingStatus = _codingStatus;
		}

		public void AutoUpdateStatus()
		{
			if (codingStatus == CodingStatus.STRUCT || codingStatus == CodingStatus.Compiled || codingStatus == CodingStatus.NotReady)
			{
				return;
			}
			// With no blocks the All check holds, so the status goes ready.
			if (codeBlocks.All(b => b.GetTotalIssues() == 0 && b.GetMissingDataMerge() == 0))
			{
				codingStatus = CodingStatus.ReadyToSyncCompilation;
			}
			else if (codingStatus == CodingStatus.ReadyToSyncCompilation)
			{
				// A software that was ready and now has a problem drops to Error; any other status
				// stays as it is.
				codingStatus = CodingStatus.Error;
			}
		}

		public void GenerateCodeIssues(int quantity)
		{
			List<(SoftwareCodeBlock block, int line)> candidates = new List<(SoftwareCodeBlock, int)>();
			// Locked blocks, lines that already carry an issue, and lines of three or fewer
			// characters after rich-text removal and trimming are never picked.
			foreach (SoftwareCodeBlock b in codeBlocks.Where(b => !b.isLocked))
			{
				for (int i = 0; i < b.codeContent.Length; i++)
				{
					if (!b.allLinesWithIssues.ContainsKey(i) && MSG.RemoveRichText(b.codeContent[i]).Trim().Length > 3)
					{
						candidates.Add((b, i));
					}
				}
			}
			// Each pick leaves the pool, so a call breaks a line at most once and stops early when
			// the pool runs out.
			for (int n = 0; n < quantity && candidates.Count > 0; n++)
			{
				int pick = UnityEngine.Random.Range(0, candidates.Count);
				(SoftwareCodeBlock block, int line) = candidates[pick];
				candidates.RemoveAt(pick);
				string original = block.codeContent[line];
				// The issue swaps two characters of the line's code.
				char[] chars = original.ToCharArray();
				int start = original.Length - original.TrimStart().Length;
				// The int Range excludes its upper bound, so c is at most Length - 2 and c + 1
				// stays in the line; start skips the leading indent.
				int c = UnityEngine.Random.Range(start, chars.Length - 1);
				(chars[c], chars[c + 1]) = (chars[c + 1], chars[c]);
				string broken = new string(chars);
				// Swapping two equal characters changes nothing; then return link.close(); becomes
				// return link.close()?; instead.
				if (broken == original)
				{
					broken = original.TrimEnd(';') + "?;";
				}
				// The clean text is kept for SolveCodeIssues, AutoFixOneLineIssue and
				// HasLineIssue.
				block.allLinesNoIssue[line] = original;
				block.allLinesWithIssues[line] = broken;
				block.codeContent[line] = broken;
			}
		}

		public void SolveCodeIssues()
		{
			foreach (SoftwareCodeBlock b in codeBlocks)
			{
				foreach (int line in b.allLinesWithIssues.Keys.ToList())
				{
					if (b.allLinesNoIssue.TryGetValue(line, out string noIssue))
					{
						b.codeContent[line] = noIssue;
					}
				}
				b.allLinesWithIssues.Clear();
			}
		}

		public void GenerateDataMergeMissing(CodeBlockType blockType)
		{
			foreach (SoftwareCodeBlock b in codeBlocks.Where(b => b.blockType == blockType))
			{
				b.missingDataMerge++;
			}
		}

		public void OnStructureCompleted()
		{
			codingStatus = CodingStatus.STARTED;
		}

		public void OnUploadedToAelita()
		{
			// revisionNumber rises first: with totalRetakesNeeded 2 the first upload needs
			// revision and the second compiles; with 0 the first compiles.
			revisionNumber++;
			lastEditDate = TimeManager.ABSTRACT_TIME.dateTime;
			codingStatus = revisionNumber < totalRetakesNeeded ? CodingStatus.NeedsRevision : CodingStatus.Compiled;
		}

		public void UpdateCodeContentMarks()
		{
			// Block lines carry a mark while their block still has issues or missing data.
			string[] lines = MSG.RemoveRichText(codeContent ?? "").Split('\n');
			// Block lines and blocks pair by index, as Create adds them in the same order.
			for (int i = 0; i < blockLineNumsInMain.Count && i < codeBlocks.Count; i++)
			{
				int n = blockLineNumsInMain[i];
				if (n < lines.Length && (codeBlocks[i].GetTotalIssues() > 0 || codeBlocks[i].GetMissingDataMerge() > 0))
				{
					lines[n] = "<mark=#FF000040>" + lines[n] + "</mark>";
				}
			}
			codeContent = string.Join("\n", lines);
		}

		public bool TryCompile()
		{
			if (codingStatus != CodingStatus.ReadyToSyncCompilation)
			{
				return false;
			}
			codingStatus = CodingStatus.Compiled;
			return true;
		}
	}
}
