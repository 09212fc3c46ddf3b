using System;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	public static class XanaMonsterCreator
	{
		public static void CreateSuite(CRDManager _crd, Lex _lex, int _level, LyokoOrder _order, Lex _target, LyokoGuide _leader)
		{
			throw new NotImplementedException("XanaMonsterCreator.CreateSuite");
		}
	}
}
