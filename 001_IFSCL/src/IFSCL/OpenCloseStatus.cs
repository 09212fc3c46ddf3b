namespace IFSCL
{
	/// <summary>
	/// Open/close state of a window or a device. The files name some values under several names; those names share one value.
	/// </summary>
	public enum OpenCloseStatus
	{
		closed,
		opening,
		opened,
		closing,
		OpeningStarted,
		OPENED_THEN_CLOSING,
		Hidden,
		Hiding,
		CLOSED = closed,
		Closed = closed,
		close = closed,
		ferme = closed,
		isClosed = closed,
		Supprimée = closed,
		unloaded = closed,
		OPENING = opening,
		Opening = opening,
		ouverture = opening,
		isOpening = opening,
		OPENED = opened,
		Opened = opened,
		OPEN = opened,
		Open = opened,
		open = opened,
		ouvert = opened,
		CLOSING = closing,
		Closing = closing,
		fermeture = closing,
		isClosing = closing
	}
}
