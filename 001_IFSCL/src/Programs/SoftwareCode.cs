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

		public static SoftwareCode GetByEnum(CdContentType _codeType, bool canBeNull = false)
		{
			SoftwareCode found = liste.FirstOrDefault(s => s.codeType == _codeType);
			if (found == null && !canBeNull)
				Debug.LogError("cannot find SoftwareCode " + _codeType);
			return found;
		}

		public string GetTranslatedName()
		{
			throw new NotImplementedException("SoftwareCode.GetTranslatedName");
		}

		public int GetBlockLine_Num(int blockIndex)
		{
			throw new NotImplementedException("SoftwareCode.GetBlockLine_Num");
		}

		public int GetExpectedMemoryLimit()
		{
			throw new NotImplementedException("SoftwareCode.GetExpectedMemoryLimit");
		}

		public void SetCodingStatus(CodingStatus _codingStatus, bool direct)
		{
			throw new NotImplementedException("SoftwareCode.SetCodingStatus");
		}

		public void AutoUpdateStatus()
		{
			throw new NotImplementedException("SoftwareCode.AutoUpdateStatus");
		}

		public void GenerateCodeIssues(int quantity)
		{
			throw new NotImplementedException("SoftwareCode.GenerateCodeIssues");
		}

		public void SolveCodeIssues()
		{
			throw new NotImplementedException("SoftwareCode.SolveCodeIssues");
		}

		public void GenerateDataMergeMissing(CodeBlockType blockType)
		{
			throw new NotImplementedException("SoftwareCode.GenerateDataMergeMissing");
		}

		public void OnStructureCompleted()
		{
			throw new NotImplementedException("SoftwareCode.OnStructureCompleted");
		}

		public void OnUploadedToAelita()
		{
			throw new NotImplementedException("SoftwareCode.OnUploadedToAelita");
		}

		public void UpdateCodeContentMarks()
		{
			throw new NotImplementedException("SoftwareCode.UpdateCodeContentMarks");
		}

		public bool TryCompile()
		{
			throw new NotImplementedException("SoftwareCode.TryCompile");
		}
	}
}
