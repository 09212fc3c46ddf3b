namespace IFSCL.RealWorld
{
	/// <summary>
	/// A desk with a plain PC, reached as instancePC_J.
	/// </summary>
	public class PupitrePc_Generic : Pupitre
	{
		public static PupitrePc_Generic instancePC_J;

		protected override void Awake()
		{
			base.Awake();
			instancePC_J = this;
		}
	}
}
