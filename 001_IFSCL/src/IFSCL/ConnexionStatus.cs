namespace IFSCL
{
	/// <summary>
	/// State of a desk's connection to Lyoko. The files name some values under several names; those names share one value.
	/// </summary>
	public enum ConnexionStatus
	{
		NOT_CO,
		CO_ING,
		CO,
		DISCO_ING,
		notConnected = NOT_CO,
		No = NOT_CO,
		connectionInProgress = CO_ING,
		CONNECTED = CO,
		Connecte = CO,
		ConnectedToLyoko = CO,
		connectionEstablished = CO,
		active = CO,
		success = CO,
		COMPLETE = CO,
		transCompleted = CO
	}
}
