namespace IFSCL
{
	/// <summary>
	/// Names of the beings and vehicles of the virtual world. The files name some values under several names; those names share one value.
	/// </summary>
	public enum Lex
	{
		NONE,
		AELITA,
		FRANZ,
		JEREMY,
		ULRICH,
		odd,
		sissi,
		GARDIEN,
		SKIDBLADNIR,
		NAVSKID_P,
		NAVSKID_R,
		NAVSKID_S,
		NAVSKID_Y,
		LEX_CARTHAGE,
		TransporteurUnivers,
		virtualClone,
		BLOK,
		HORNET,
		HORNET_ADANCED,
		KANKRELAT,
		KRABE,
		MEGATANK,
		SCYPET,
		TYPHUS,
		xTmon,
		unknown = NONE,
		Jeremy = JEREMY,
		jeremy = JEREMY,
		guardian = GARDIEN,
		SKID = SKIDBLADNIR,
		skidbladnir = SKIDBLADNIR,
		LEX_SKIDBLADNIR = SKIDBLADNIR,
		carthage = LEX_CARTHAGE
	}
}
