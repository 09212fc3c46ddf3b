/// <summary>
/// The game's database.
/// </summary>
public static class DataBase
{
}
