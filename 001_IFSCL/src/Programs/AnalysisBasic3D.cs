using IFSCL.AbstractWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// 3D view of the DNA analysis in the transition window.
	/// </summary>
	public class AnalysisBasic3D : Camera3D_Manager
	{
		public static AnalysisBasic3D Instance;
		public Lg3dSwap LG_3dSwap;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}
	}
}
