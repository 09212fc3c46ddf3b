namespace IFSCL.Database
{
	/// <summary>
	/// The framing of the first-person camera on a device; none while it frames no device.
	/// </summary>
	public enum FpsCamPresetType
	{
		HOLOSCAN,
		MASTER_BOX,
		SCAN_CONTROL_PANEL,
		none
	}
}
