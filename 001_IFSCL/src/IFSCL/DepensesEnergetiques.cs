/*
 * Declares the game's energy expenses as static fields, each built through New, which also appends
 * it to Depense.liste. Static initializers run top to bottom, so liste's order follows the field
 * order below. Each expense carries a key, a type and a maintenance cost in maintien.
 */
namespace IFSCL
{
	/// <summary>
	/// The energy expenses of the game, one a program or action that draws energy. Each is listed
	/// in Depense.liste as it is made, with what it costs to keep running.
	/// </summary>
	public static class DepensesEnergetiques
	{
		/// <summary>
		/// The third argument is maintien: for example reboot costs 25 and metascan 2.
		/// </summary>
		public static Depense activationTunnelLyoko = New("activationTunnelLyoko", DepenseType.carthageSimulation, 5);
		public static Depense antiXana_mk13 = New("antiXana_mk13", DepenseType.none, 20);
		public static Depense antiXana_mk2 = New("antiXana_mk2", DepenseType.none, 15);
		public static Depense antiXana_proto = New("antiXana_proto", DepenseType.none, 10);
		public static Depense build = New("build", DepenseType.vbElementRelated, 10);
		public static Depense codeLiberator = New("codeLiberator", DepenseType.none, 10);
		public static Depense cryptoSmasher = New("cryptoSmasher", DepenseType.cryptosmasher, 10);
		public static Depense decryptageJournal = New("decryptageJournal", DepenseType.none, 5);
		public static Depense fenleren = New("fenleren", DepenseType.none, 20);
		public static Depense firewall = New("firewall", DepenseType.firewallSetUp, 5);
		public static Depense marabounta = New("marabounta", DepenseType.none, 20);
		/// <summary>
		/// metascan is the only expense here created with sucker set to true.
		/// </summary>
		public static Depense metascan = New("metascan", DepenseType.scanningConsumption, 2, true);
		public static Depense navskid = New("navskid", DepenseType.vbElementRelated, 10);
		public static Depense netControl = New("netControl", DepenseType.none, 5);
		public static Depense reboot = New("reboot", DepenseType.none, 25);
		public static Depense towerCombination = New("towerCombination", DepenseType.none, 10);
		public static Depense virtualCloning = New("virtualCloning", DepenseType.VirtualCloning, 15);
		public static Depense vpackExtractor = New("vpackExtractor", DepenseType.none, 5);
		/// <summary>
		/// These two ints are plain values and are not listed in Depense.liste.
		/// </summary>
		public static int cryptoSmasherBase = 10;
		public static int cryptoSmasherBoost = 20;

		/// <summary>
		/// Any Depense built outside this factory is not added to Depense.liste by this class.
		/// </summary>
		static Depense New(string _nom, DepenseType _type, int _maintien, bool _sucker = false)
		{
			Depense depense = new Depense { nom = _nom, depenseType = _type, maintien = _maintien, sucker = _sucker };
			Depense.liste.Add(depense);
			return depense;
		}
	}
}
