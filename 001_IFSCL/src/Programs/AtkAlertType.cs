namespace IFSCL.Programs
{
	/// <summary>
	/// Alerts raised when a tower is attacked.
	/// </summary>
	public enum AtkAlertType
	{
		reploidAttackOnTower,
		towerAttackOnTower
	}
}
