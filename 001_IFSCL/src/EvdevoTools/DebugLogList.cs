/*
 * Offers one logging method per subject. Every method hands its message and optional context
 * straight to Unity's Debug.Log, so all subjects print at info level with no filtering, prefix or
 * switch to turn one off.
 */
using UnityEngine;

namespace EvdevoTools
{
	/// <summary>
	/// The game's debug log, one method a subject.
	/// </summary>
	public static class DebugLogList
	{
		/// <summary>
		/// Object here is UnityEngine.Object, as only UnityEngine is imported. A context object
		/// lets the editor console select it when the entry is clicked, and null leaves none.
		/// </summary>
		public static void LogAudio(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogBattleSystem(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogCarteVirtuelle(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogComCard(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogCursor(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogFade(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogFocus(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogGMap(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogGuerrier(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogInstall(object _message, Object _context = null) => Debug.Log(_message, _context);
		/// <summary>
		/// The message is typed object, so any value can be passed, and Debug.Log prints its string
		/// form.
		/// </summary>
		public static void LogInteractive(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogLecteur(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogLoad(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogSkTrans(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogSkid(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogSoftwareAndChipCode(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogTerminal(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogTowerscan(object _message, Object _context = null) => Debug.Log(_message, _context);
		public static void LogVBuild(object _message, Object _context = null) => Debug.Log(_message, _context);
		/// <summary>
		/// Subjects differ only in method name, so two calls from different subjects look identical
		/// in the console.
		/// </summary>
		public static void LogWindows(object _message, Object _context = null) => Debug.Log(_message, _context);
	}
}
