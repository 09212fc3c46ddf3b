namespace IFSCL.VirtualWorld
{
	public class CocoonProfile
	{
	}
}
