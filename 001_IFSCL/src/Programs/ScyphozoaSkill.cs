/*
 * Skills of the Scyphozoa; Memory is the default value.
 */
namespace IFSCL.Programs
{
	public enum ScyphozoaSkill
	{
		Memory,
		AncientMemory,
	}
}
