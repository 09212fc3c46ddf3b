/*
 * What started a virtualization; XANA's monster groups use XANA.
 */
namespace IFSCL
{
	public enum VirtOrigin
	{
		BtnLand,
		ForceScan,
		REPLIKA,
		XANA,
		eaggycast
	}
}
