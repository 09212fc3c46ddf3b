
namespace IFSCL.Programs
{
	/// <summary>
	/// 3D view of the equipment program.
	/// </summary>
	public class Equipment3D : Camera3D_Manager
	{
		public static Equipment3D Instance;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		/// <summary>
		/// The warrior whose equipment the view shows, by name.
		/// </summary>
		public string lwName;

		public void SetLw(string lwName)
		{
			this.lwName = lwName;
		}
	}
}
