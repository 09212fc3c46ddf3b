/*
 * DNA code states, with aliases sharing values; DnaProtocols treats every state except None and
 * Enabled as a problem.
 */
namespace IFSCL.Programs
{
	public enum DnaModes
	{
		None,
		none = None,
		_none = None,
		normal = None,
		NotDisplayed,
		Idle,
		Enabled,
		ready,
		complete,
		Stolen,
		WAITING,
		WAITING_FOR_STORAGE,
		ABSENT,
		EMPTY = ABSENT,
		Fusion,
		fused = Fusion,
		Inversion,
		Interversion = Inversion,
		Exchange,
		Echange = Exchange,
		dnaExchange = Exchange,
		Confusion,
		Dissociation,
		Dchirement = Dissociation,
		QLY,
		Replace
	}
}
