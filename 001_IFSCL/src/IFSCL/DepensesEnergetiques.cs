namespace IFSCL
{
	/// <summary>
	/// The energy expenses of the game, one a program or action that draws energy. Each is listed
	/// in Depense.liste as it is made, with what it costs to keep running.
	/// </summary>
	public static class DepensesEnergetiques
	{
		public static Depense activationTunnelLyoko = New(DepenseType.carthageSimulation, 5);
		public static Depense antiXana_mk13 = New(DepenseType.none, 20);
		public static Depense antiXana_mk2 = New(DepenseType.none, 15);
		public static Depense antiXana_proto = New(DepenseType.none, 10);
		public static Depense build = New(DepenseType.vbElementRelated, 10);
		public static Depense codeLiberator = New(DepenseType.none, 10);
		public static Depense cryptoSmasher = New(DepenseType.cryptosmasher, 10);
		public static Depense decryptageJournal = New(DepenseType.none, 5);
		public static Depense fenleren = New(DepenseType.none, 20);
		public static Depense firewall = New(DepenseType.firewallSetUp, 5);
		public static Depense marabounta = New(DepenseType.none, 20);
		public static Depense metascan = New(DepenseType.scanningConsumption, 2, true);
		public static Depense navskid = New(DepenseType.vbElementRelated, 10);
		public static Depense netControl = New(DepenseType.none, 5);
		public static Depense reboot = New(DepenseType.none, 25);
		public static Depense towerCombination = New(DepenseType.none, 10);
		public static Depense virtualCloning = New(DepenseType.VirtualCloning, 15);
		public static Depense vpackExtractor = New(DepenseType.none, 5);
		public static int cryptoSmasherBase = 10;
		public static int cryptoSmasherBoost = 20;

		static Depense New(DepenseType _type, int _maintien, bool _sucker = false)
		{
			Depense depense = new Depense { depenseType = _type, maintien = _maintien, sucker = _sucker };
			Depense.liste.Add(depense);
			return depense;
		}
	}
}
