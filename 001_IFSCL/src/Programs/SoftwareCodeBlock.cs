/*
 * One block of a software: its lines, its broken lines with their clean text, and a count of
 * missing data merges, which SoftwareCode reads to set its status.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IFSCL.Programs
{
	public class SoftwareCodeBlock
	{
		public CodeBlockType blockType;
		public string[] codeContent;
		public int missingDataMerge;
		public bool isLocked;
		public Dictionary<int, string> allLinesWithIssues = new Dictionary<int, string>();
		public Dictionary<int, string> allLinesNoIssue = new Dictionary<int, string>();

		public static int GetCodeBlockSize(CodeBlockType block)
		{
			// Sizes used by SoftwareCode's memory limit: EMPTY 0, LyokoWorld 45, User 20, any
			// other type 30.
			switch (block)
			{
				case CodeBlockType.EMPTY: return 0;
				case CodeBlockType.LyokoWorld: return 45;
				case CodeBlockType.User: return 20;
				default: return 30;
			}
		}

		public static bool IsForgettableBlock(CodeBlockType block)
		{
			return block == CodeBlockType.EMPTY;
		}

		public int GetTotalLines()
		{
			return codeContent.Length;
		}

		public int GetTotalIssues()
		{
			return allLinesWithIssues.Count;
		}

		public int GetIssueLine_Num(int issueIndex)
		{
			// Issues are ordered by their text, as the editor's simulation orders them.
			List<KeyValuePair<int, string>> sorted = allLinesWithIssues.ToList();
			sorted.Sort((x, y) => string.Compare(x.Value, y.Value, StringComparison.Ordinal));
			// An index outside the issues, or no issues at all, gives -1.
			return issueIndex >= 0 && issueIndex < sorted.Count ? sorted[issueIndex].Key : -1;
		}

		public string GetMethodOfLine(int lineNumber)
		{
			for (int i = Math.Min(lineNumber, codeContent.Length - 1); i >= 0; i--)
			{
				string line = MSG.RemoveRichText(codeContent[i]).Trim();
				if (line.EndsWith("{") && line.Contains("("))
				{
					return line.TrimEnd('{').Trim();
				}
			}
			return "";
		}

		public bool HasLineIssue(int lineNumber, string lineContent)
		{
			// Only a recorded issue counts; then the line has an issue while its text differs from
			// the clean text, both stripped of rich text and trimmed.
			if (!allLinesWithIssues.ContainsKey(lineNumber))
			{
				return false;
			}
			allLinesNoIssue.TryGetValue(lineNumber, out string noIssue);
			return MSG.RemoveRichText(lineContent).Trim() != MSG.RemoveRichText(noIssue ?? "").Trim();
		}

		public int GetMissingDataMerge()
		{
			return missingDataMerge;
		}

		public void AutoFixOneLineIssue()
		{
			// Fixes the issue whose broken text sorts first.
			int line = GetIssueLine_Num(0);
			if (line < 0)
			{
				return;
			}
			if (allLinesNoIssue.TryGetValue(line, out string noIssue))
			{
				codeContent[line] = noIssue;
			}
			allLinesWithIssues.Remove(line);
		}

		public void AutoFixDataMerge()
		{
			missingDataMerge = 0;
		}
	}
}
