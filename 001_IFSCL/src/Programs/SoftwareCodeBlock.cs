using System;
using System.Collections.Generic;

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
			throw new NotImplementedException("SoftwareCodeBlock.GetCodeBlockSize");
		}

		public static bool IsForgettableBlock(CodeBlockType block)
		{
			throw new NotImplementedException("SoftwareCodeBlock.IsForgettableBlock");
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
			throw new NotImplementedException("SoftwareCodeBlock.GetIssueLine_Num");
		}

		public string GetMethodOfLine(int lineNumber)
		{
			throw new NotImplementedException("SoftwareCodeBlock.GetMethodOfLine");
		}

		public bool HasLineIssue(int lineNumber, string lineContent)
		{
			throw new NotImplementedException("SoftwareCodeBlock.HasLineIssue");
		}

		public int GetMissingDataMerge()
		{
			return missingDataMerge;
		}

		public void AutoFixOneLineIssue()
		{
			throw new NotImplementedException("SoftwareCodeBlock.AutoFixOneLineIssue");
		}

		public void AutoFixDataMerge()
		{
			throw new NotImplementedException("SoftwareCodeBlock.AutoFixDataMerge");
		}
	}
}
