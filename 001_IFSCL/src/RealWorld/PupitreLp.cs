namespace IFSCL.RealWorld
{
	/// <summary>
	/// The laptop desk, which can be branched to the supercomputer.
	/// </summary>
	public class PupitreLp : Pupitre
	{
		public static PupitreLp instance;

		public bool branchedToSc;

		protected override void Awake()
		{
			base.Awake();
			instance = this;
		}
	}
}
