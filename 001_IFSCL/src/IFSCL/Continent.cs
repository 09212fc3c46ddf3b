namespace IFSCL
{
	/// <summary>
	/// The files name some values under several names; those names share one value.
	/// </summary>
	public enum Continent
	{
		none,
		Europe,
		Africa,
		Amérique_du_Nord,
		Amérique_du_Sud,
		Antarctica,
		Space,
		all,
		None = none,
		Aucun = none,
		NA = Amérique_du_Nord
	}
}
