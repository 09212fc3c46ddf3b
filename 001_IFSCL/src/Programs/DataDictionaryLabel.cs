namespace IFSCL.Programs
{
	/// <summary>
	/// Asset dictionaries that DataLoader looks keys up in.
	/// </summary>
	public enum DataDictionaryLabel
	{
		Appel,
		CHARACTER_PCTRS_NEWEST,
		CUSTOM_SPRITELOAD,
		lyokoCostumeRelease,
		potraitPhone,
		symboles_interface_data,
		texture,
		unitCostume
	}
}
