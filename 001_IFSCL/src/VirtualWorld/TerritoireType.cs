namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// The kinds of sectors. The files name the surface sectors, the network and Carthage under
	/// several names; those names share one value.
	/// </summary>
	public enum TerritoireType
	{
		NULL,
		UNKNOWN,
		SURFACE,
		NETWORK,
		extraterreCarthage,
		interieur,
		REPLIKA,
		REPLIKA_SIMU,
		REPLIKA_CORE,
		VAT,
		SIDE_VAT,
		SIDE_FORETVOLCAN,
		Surface = SURFACE,
		Common = SURFACE,
		sector = SURFACE,
		SECTEUR = SURFACE,
		terrestre = SURFACE,
		mainPine = SURFACE,
		VILLAGE = SURFACE,
		Zone = SURFACE,
		OCEAN = NETWORK,
		WorldG = NETWORK,
		sWorld = NETWORK,
		Replika = REPLIKA
	}
}
