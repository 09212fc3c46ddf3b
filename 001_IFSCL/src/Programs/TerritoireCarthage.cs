using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public class TerritoireCarthage : Territoire
	{
	}
}
