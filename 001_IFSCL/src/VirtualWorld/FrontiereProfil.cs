namespace IFSCL.VirtualWorld
{
	public class FrontiereProfil
	{
	}
}
