using IFSCL.AbstractWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// 3D view of the DNA analysis in the transition window.
	/// </summary>
	public class AnalysisDissociation3D : Camera3D_Manager
	{
		public static AnalysisDissociation3D Instance;
		public Lg3dSwap LG_3dSwap_main;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}
	}
}
