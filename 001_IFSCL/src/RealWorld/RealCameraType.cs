/*
 * The real-world camera's two views; sneaking and the pointer need TPS.
 */
namespace IFSCL.RealWorld
{
	public enum RealCameraType
	{
		FPS,
		TPS,
	}
}
