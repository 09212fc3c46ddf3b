/*
 * Guide types whose aliases share values; torpedoes are counted only for NAVSKID.
 */
namespace IFSCL.VirtualWorld
{
	public enum LgTypes
	{
		normal,
		LW,
		lyokoWarrior = LW,
		lyokoguerrier = LW,
		MONSTER,
		monster = MONSTER,
		monstre = MONSTER,
		kankrelat,
		OVERV,
		overvehicule = OVERV,
		vehicule = OVERV,
		NAVSKID,
		RepliKa
	}
}
