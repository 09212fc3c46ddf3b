using System;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	/// <summary>
	/// XANA's monster groups.
	/// </summary>
	public static class XanaMonsterCreator
	{
		/// <summary>
		/// Creates a group of monsters of that kind at the coordinates: one more than the level
		/// asks, each with the order given (chasing the target when it is Persecute), following the
		/// leader if any.
		/// </summary>
		public static void CreateSuite(CRDManager _crd, Lex _lex, int _level, LyokoOrder _order, Lex _target, LyokoGuide _leader)
		{
			for (int i = 0; i <= _level; i++)
			{
				LyokoGuide _g = LyokoGuide.Create(_lex, VirtOrigin.XANA, _crd, _level, true, false, _leader);
				if (_g == null) return;
				if (_order == LyokoOrder.Persecute && _target != Lex.NONE) _g.SetOrderPersecute(_target);
				else _g.orderProfile.savedOrder = _order;
			}
		}
	}
}
