using System;
using System.Collections.Generic;

namespace IFSCL.Programs
{
	/// <summary>
	/// A code block file of the desktop, identified by UUID and holding one code block type.
	/// </summary>
	public class CodeBlockFile
	{
		static readonly List<CodeBlockFile> liste = new List<CodeBlockFile>();

		public string UUID;
		public CodeBlockType codeBlockType;

		public CodeBlockFile(CodeBlockType _codeBlockType, string _UUID)
		{
			codeBlockType = _codeBlockType;
			UUID = _UUID;
			liste.Add(this);
		}

		public static CodeBlockFile GetByCodeBlockType(CodeBlockType _type)
		{
			return liste.Find(f => f.codeBlockType == _type);
		}

		public static string GetLogicalName(CodeBlockType _type)
		{
			return _type.ToString();
		}
	}
}
