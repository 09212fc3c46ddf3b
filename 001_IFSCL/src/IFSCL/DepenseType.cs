namespace IFSCL
{
	/// <summary>
	/// The kind of an energy expense, which decides when its row shows; none for the expenses
	/// shown whenever asked.
	/// </summary>
	public enum DepenseType
	{
		VirtualCloning,
		cannon,
		carthageSimulation,
		cd_capteurs_wifi,
		cd_editor,
		cd_lyoko,
		cd_lyokolive,
		coolDownCarthage,
		cryptosmasher,
		firewallSetUp,
		overvUpgradeRelated,
		replika_jeremification,
		scanningConsumption,
		screenOriginal_jeremification,
		skidControlDeformationTable,
		skidControlFatigueTable,
		skidControlResistanceTable,
		skidControlVisionTable,
		vbElementRelated,
		none
	}
}
