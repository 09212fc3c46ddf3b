namespace IFSCL.RealWorld
{
	/// <summary>
	/// A desk with a plain PC, reached as instancePC_J.
	/// </summary>
	public class PupitrePc_Generic : Pupitre
	{
		public static PupitrePc_Generic instancePC_J;

		void Awake()
		{
			instancePC_J = this;
		}
	}
}
