namespace IFSCL
{
	/// <summary>
	/// The energy expenses of the game, one a program or action that draws energy.
	/// </summary>
	public static class DepensesEnergetiques
	{
		public static Depense activationTunnelLyoko;
		public static Depense antiXana_mk13;
		public static Depense antiXana_mk2;
		public static Depense antiXana_proto;
		public static Depense build;
		public static Depense codeLiberator;
		public static Depense cryptoSmasher;
		public static Depense decryptageJournal;
		public static Depense fenleren;
		public static Depense firewall;
		public static Depense marabounta;
		public static Depense metascan;
		public static Depense navskid;
		public static Depense netControl;
		public static Depense reboot;
		public static Depense towerCombination;
		public static Depense virtualCloning;
		public static Depense vpackExtractor;
		public static int cryptoSmasherBase;
		public static int cryptoSmasherBoost;
	}
}
