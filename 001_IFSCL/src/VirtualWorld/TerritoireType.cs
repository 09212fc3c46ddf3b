namespace IFSCL.VirtualWorld
{
	public enum TerritoireType
	{
		NULL,
		UNKNOWN,
		Common,
		SURFACE,
		Surface = SURFACE,
		sector,
		SECTEUR = sector,
		Zone,
		VILLAGE,
		mainPine,
		terrestre,
		interieur,
		NETWORK,
		OCEAN,
		sWorld,
		WorldG,
		REPLIKA,
		Replika = REPLIKA,
		REPLIKA_SIMU,
		REPLIKA_CORE,
		VAT,
		SIDE_VAT,
		SIDE_FORETVOLCAN,
		extraterreCarthage
	}
}
