using System;
using System.Linq;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// The cocoons on the virtual map, found by the tower they stand at.
	/// </summary>
	public static class VmapCocoon
	{
		public static LyokoGuide GetByUnivID(int _univID)
		{
			return LyokoGuide.liste.FirstOrDefault(_g => _g != null && _g.nom == "cocoon" && _g.UnivIDAccessibleTower == _univID);
		}
	}
}
