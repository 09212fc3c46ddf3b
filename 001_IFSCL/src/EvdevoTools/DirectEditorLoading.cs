using UnityEngine;

namespace EvdevoTools
{
	/// <summary>
	/// Log of the loads done directly in the editor.
	/// </summary>
	public static class DirectEditorLoading
	{
		public static void Log(object _message) => Debug.Log(_message);
	}
}
