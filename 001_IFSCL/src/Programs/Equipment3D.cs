using System;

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

		public void SetLw(string lwName)
		{
			throw new NotImplementedException("Equipment3D.SetLw");
		}
	}
}
