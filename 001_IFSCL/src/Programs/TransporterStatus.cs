/*
 * Transporter states: inactif, running and waitingAtDestination, valued zero to two.
 */
namespace IFSCL.Programs
{
	public enum TransporterStatus
	{
		inactif,
		running,
		waitingAtDestination,
	}
}
