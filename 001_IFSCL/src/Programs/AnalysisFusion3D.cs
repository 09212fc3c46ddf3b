using IFSCL.AbstractWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// 3D view of the DNA analysis in the transition window.
	/// </summary>
	public class AnalysisFusion3D : Camera3D_Manager
	{
		public static AnalysisFusion3D Instance;
		public Lg3dSwap LG_3dSwap_main;
		public Lg3dSwap LG_3dSwap_second;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}
	}
}
