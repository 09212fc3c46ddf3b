/// <summary>
/// Each of the nine values has two names: after an alias, counting resumes from it, so c_IsMater
/// and ByLinkSkid are 1 and Skidbladnir is 8.
/// </summary>
public enum VirtualBuildValue
{
	b_IsDone,
	ByLink = b_IsDone,
	c_IsMater,
	ByLinkSkid = c_IsMater,
	a_Coordinates,
	BipolarEntrance = a_Coordinates,
	d_EnergyNeed,
	Allocation = d_EnergyNeed,
	e_TerritoireSeaLevel,
	SeaLevel = e_TerritoireSeaLevel,
	f_BuildCode,
	Code = f_BuildCode,
	g_TerritoireAccesNumber,
	Access = g_TerritoireAccesNumber,
	h_TerritoireRoadNumber,
	Road = h_TerritoireRoadNumber,
	b_ModuleSystemListSettingsConfirmed,
	Skidbladnir = b_ModuleSystemListSettingsConfirmed
}
