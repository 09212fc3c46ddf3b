using System.Collections.Generic;

namespace IFSCL.Database
{
	/// <summary>
	/// A battle action, what it costs and whom it targets, found by its name; its texts are the
	/// battle words of its key, the user's own form (key_user) first.
	/// </summary>
	public class BattleActionREF
	{
		public static List<BattleActionREF> liste = new List<BattleActionREF>
		{
			new BattleActionREF { nom = BattleAction._empty_, key = "", cost = 0, targetType = TargetType.Self },
			new BattleActionREF { nom = BattleAction.COCOON, key = "cocoon", cost = 2, targetType = TargetType.Self },
			new BattleActionREF { nom = BattleAction.cocoonPlacement, key = "cocoon", cost = 2, targetType = TargetType.A_Ally },
			new BattleActionREF { nom = BattleAction.Pacify, key = "pacify", cost = 1, targetType = TargetType.A_Enemy }
		};

		public BattleAction nom;
		public string key;
		public int cost;
		public TargetType targetType;

		public static BattleActionREF GetByEnum(BattleAction _action)
		{
			return liste.Find(r => r.nom == _action);
		}

		public string GetNameTranslation(string _user) => Translate(key, _user);
		public string GetDescription(string _user) => Translate(key + "DESCR", _user);

		static string Translate(string _key, string _user)
		{
			string own = _key + "_" + _user;
			return MSG.GetBattleWord(Translations.BattleLx.Instance.rowIDs.Contains(own) ? own : _key);
		}
	}
}
