/*
 * A contract whose implementers expose one read-only string, nom.
 */
namespace IFSCL.VirtualWorld
{
	public interface IComCardView
	{
		string nom { get; }
	}
}
