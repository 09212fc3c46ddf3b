namespace IFSCL.Programs
{
	/// <summary>
	/// 3D view of the legend program.
	/// </summary>
	public class Legend3D : Camera3D_Manager
	{
		public static Legend3D instance;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}
	}
}
