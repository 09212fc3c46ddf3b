/*
 * Energy handling when a scanner opens; with AnnulAndSend, Vider leaves the character in
 * scanliste.
 */
namespace IFSCL
{
	public enum ScannerEnergyAction
	{
		full,
		Clean,
		AnnulAndSend,
	}
}
