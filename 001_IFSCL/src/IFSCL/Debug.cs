/*
 * Mirrors the common UnityEngine.Debug calls under the same names. Code inside the IFSCL namespace
 * that writes Debug resolves to this class, and each call passes its arguments unchanged to the
 * engine's log.
 */
using System;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The game's log, as the files inside IFSCL reach it; hands on to the engine's log.
	/// </summary>
	public static class Debug
	{
		public static void Log(object _message) => UnityEngine.Debug.Log(_message);
		/// <summary>
		/// The context overloads pass the object that the engine console highlights when the entry
		/// is selected.
		/// </summary>
		public static void Log(object _message, UnityEngine.Object _context) => UnityEngine.Debug.Log(_message, _context);
		public static void LogWarning(object _message) => UnityEngine.Debug.LogWarning(_message);
		public static void LogWarning(object _message, UnityEngine.Object _context) => UnityEngine.Debug.LogWarning(_message, _context);
		public static void LogError(object _message) => UnityEngine.Debug.LogError(_message);
		public static void LogError(object _message, UnityEngine.Object _context) => UnityEngine.Debug.LogError(_message, _context);
		public static void LogException(Exception _exception) => UnityEngine.Debug.LogException(_exception);
		public static void DrawLine(Vector3 _start, Vector3 _end, Color _color) => UnityEngine.Debug.DrawLine(_start, _end, _color);
	}
}
