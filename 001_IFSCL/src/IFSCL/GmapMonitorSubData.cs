namespace IFSCL
{
	/// <summary>
	/// Saved monitor of the city map: item type as int and identifier.
	/// </summary>
	public class GmapMonitorSubData
	{
		public int itemType;
		public string itemIdentifiant;

		public GmapMonitorSubData(int _itemType, string _itemIdentifiant)
		{
			itemType = _itemType;
			itemIdentifiant = _itemIdentifiant;
		}
	}
}
