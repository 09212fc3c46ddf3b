using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Keys bound to moving up, down, left and right in lists, checked beside the arrow keys.
	/// </summary>
	public static class KeyboardInputs
	{
		public static KeyCode keyUp;
		public static KeyCode keyDown;
		public static KeyCode keyLeft;
		public static KeyCode keyRight;
	}
}
