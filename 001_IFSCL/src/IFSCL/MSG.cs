/*
 * Looks up translated text by key in one table per category and prints coloured lines to an OS
 * terminal. Every getter goes through Read with the language in VarG.langage and falls back to the
 * key itself when the table has no row. The print helpers pair a getter with PrintText or
 * PrintText_OnCurrent, which choose the OS, wrap the line in rich-text colour tags and pass it to
 * the terminal bridge.
 */
using System;
using System.Text.RegularExpressions;
using IFSCL.RealWorld;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The game's texts: each getter reads the row of its table in the current language
	/// (VarG.langage); the print helpers write a line in the terminal of an OS.
	/// </summary>
	public static class MSG
	{
		public const MSGcolor ERROR = MSGcolor.red;

		static string Read(Translations.DB _table, string _key)
		{
			Translations.Row row = _table.GetRow(_key);
			// A missing row returns the key unchanged, so GetWord("foo") with no "foo" row prints
			// "foo" rather than nothing.
			if (row == null) return _key;
			return row.GetStringData(VarG.langage);
		}

		public static string GetWord(string _key) => Read(Translations.Words.Instance, _key);
		public static string GetSentence(string _key) => Read(Translations.Sentences.Instance, _key);
		public static string GetAnomaly(string _key) => Read(Translations.Anomalies.Instance, _key);
		public static string GetAnomaly(AnomalyString _key) => GetAnomaly(_key.ToString());
		/// <summary>A window's title: a program's configuration name is read under its configuration's title key.</summary>
		public static string GetWindowTitleName(string _key) =>
			Read(Translations.Titles.Instance, Enum.TryParse(_key, out ProgramConfigName name) && Programs.ProgramConfigREF.GetByEnum(name) is Programs.ProgramConfigREF config ? config.titleKey : _key);
		/// <summary>
		/// The enum goes through its string form, so it is parsed back and mapped to its
		/// configuration's titleKey when one is found.
		/// </summary>
		public static string GetWindowTitleName(ProgramConfigName _key) => GetWindowTitleName(_key.ToString());
		public static string GetState(string _key) => Read(Translations.States.Instance, _key);
		public static string GetPopupSentence(string _key) => Read(Translations.PopupLx.Instance, _key);
		public static string GetTooltip(string _key) => Read(Translations.Tooltips.Instance, _key);
		public static string GetCharacter(string _key) => Read(Translations.Characters.Instance, _key);
		public static string GetBattleWord(string _key) => Read(Translations.BattleLx.Instance, _key);
		public static string GetSms(string _key) => Read(Translations.Sms.Instance, _key);
		public static string GetReadme_Tooltip(string _key) => Read(Translations.Readme_Tooltip.Instance, _key);
		public static string GetReadme_Cmd(string _key) => Read(Translations.Readme_Cmd.Instance, _key);
		public static string GetReadmeStructBasics(string _key) => Read(Translations.ReadmeStructBasics.Instance, _key);
		public static string GetDalrenorDiary(string _key) => Read(Translations.DiaryDalrenor.Instance, _key);
		public static string GetBubbleThought(string _key) => Read(Translations.BubbleThoughts.Instance, _key);
		public static string GetName(string _key) => Read(Translations.Names.Instance, _key);
		/// <summary>
		/// Names, continents and countries all read the Names table; the three getters differ only
		/// in their names.
		/// </summary>
		public static string GetContinent(string _key) => Read(Translations.Names.Instance, _key);
		public static string GetCountry(string _key) => Read(Translations.Names.Instance, _key);

		public static string TranslateYesNo(bool _yes) => GetWord(_yes ? "yes" : "no");
		public static string TranslateEnabDisab(bool _enabled) => GetWord(_enabled ? "enabled" : "disabled");
		/// <summary>
		/// On and off wording reuses the enabled and disabled words.
		/// </summary>
		public static string TranslateOnOff(bool _on) => TranslateEnabDisab(_on);

		/// <summary>
		/// The non-greedy pattern removes each tag on its own: "&lt;b&gt;hi&lt;/b&gt;" gives "hi".
		/// A "&lt;" with no "&gt;" after it on the same line stays.
		/// </summary>
		public static string RemoveRichText(string _s) => Regex.Replace(_s, "<.*?>", string.Empty);

		public static void PrintText(string _txt, OSTarget _os = OSTarget.none, MSGcolor _color = MSGcolor.normal, ReadmeCat _readmeCat = default)
		{
			// OSTarget.none is replaced by the OS now in use, so an explicit _os wins here.
			if (_os == OSTarget.none) _os = Pupitre.GetCurrentlyUsedOS();
			// This bridge member is called without a null check, so it has to be set before
			// anything is printed.
			ProgramsBridge.terminalAddHistory(_os, Colored(_txt, _color));
		}

		/// <summary>
		/// The line in its colour, as rich text; a normal line keeps the terminal's colour.
		/// </summary>
		static string Colored(string _txt, MSGcolor _color)
		{
			// Any MSGcolor not listed falls to the default case's colour.
			switch (_color)
			{
				case MSGcolor.normal: return _txt;
				case MSGcolor.red: return "<color=red>" + _txt + "</color>";
				case MSGcolor.orange: return "<color=orange>" + _txt + "</color>";
				case MSGcolor.green: return "<color=green>" + _txt + "</color>";
				case MSGcolor.white: return "<color=white>" + _txt + "</color>";
				case MSGcolor.black: return "<color=black>" + _txt + "</color>";
				case MSGcolor.blue: return "<color=blue>" + _txt + "</color>";
				case MSGcolor.yellow: return "<color=yellow>" + _txt + "</color>";
				case MSGcolor.grey: return "<color=#A0A0A0>" + _txt + "</color>";
				case MSGcolor.info: return "<color=#7F98A9>" + _txt + "</color>";
				case MSGcolor.important: return "<color=#FF8000>" + _txt + "</color>";
				case MSGcolor.bonus: return "<color=#3A9F6C>" + _txt + "</color>";
				case MSGcolor.start: return "<color=#82AFD9>" + _txt + "</color>";
				case MSGcolor.CRYPTO: return "<color=#A35066>" + _txt + "</color>";
				default: return "<color=#269EFF>" + _txt + "</color>";
			}
		}

		public static void PrintText_OnCurrent(string _txt, MSGcolor _color = MSGcolor.normal, OSTarget _os = OSTarget.none, ReadmeCat _readmeCat = default)
		{
			// Here the OS in use wins and _os is only the fallback when none is in use, the
			// reverse of PrintText.
			OSTarget current = Pupitre.GetCurrentlyUsedOS();
			PrintText(_txt, current != OSTarget.none ? current : _os, _color, _readmeCat);
		}

		public static void PrintWord(string _key, OSTarget _os = OSTarget.none, MSGcolor _color = MSGcolor.normal, ReadmeCat _readmeCat = default) => PrintText(GetWord(_key), _os, _color, _readmeCat);
		public static void PrintWord_OnCurrent(string _key, MSGcolor _color = MSGcolor.normal) => PrintText_OnCurrent(GetWord(_key), _color);
		public static void PrintSentence(string _key, OSTarget _os = OSTarget.none, MSGcolor _color = MSGcolor.normal, ReadmeCat _readmeCat = default) => PrintText(GetSentence(_key), _os, _color, _readmeCat);
		public static void PrintSentence_OnCurrent(string _key, MSGcolor _color = MSGcolor.normal) => PrintText_OnCurrent(GetSentence(_key), _color);
		public static void PrintState(string _key, OSTarget _os = OSTarget.none, MSGcolor _color = MSGcolor.normal, ReadmeCat _readmeCat = default) => PrintText(GetState(_key), _os, _color, _readmeCat);
		/// <summary>
		/// An empty name prints only the two words; otherwise the name and VarG.twoPoints come
		/// first.
		/// </summary>
		public static void PrintAlreadyOpened(string _name, OSTarget _os = OSTarget.none, MSGcolor _color = MSGcolor.normal) => PrintText((_name != "" ? _name + VarG.twoPoints : "") + GetWord("deja") + " " + GetWord("opened"), _os, _color);
		/// <summary>
		/// Printed in the ERROR colour on the OS in use.
		/// </summary>
		public static void PrintIncorrect() => PrintWord("incorrectValue", OSTarget.none, ERROR);

		/// <summary>
		/// Writes to Unity's error log with _context as the object linked to the entry.
		/// </summary>
		public static void AffCriticalInfo(string _info, GameObject _context = null, bool _pause = false) => Debug.LogError(_info, _context);

		public static void AffDebugInfo(string _info) => Debug.Log(_info);
	}
}
