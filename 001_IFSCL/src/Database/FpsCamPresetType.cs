namespace IFSCL.Database
{
	public enum FpsCamPresetType
	{
		HOLOSCAN,
		MASTER_BOX,
		SCAN_CONTROL_PANEL
	}
}
