/*
 * Three static audio clips for the terminal, each created when the class loads and named after its
 * field.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The terminal's sound clips.
	/// </summary>
	public static class Sons
	{
		public static AudioClip terminalButton = new AudioClip { name = nameof(terminalButton) };
		public static AudioClip enterKey = new AudioClip { name = nameof(enterKey) };
		public static AudioClip commandUnknown = new AudioClip { name = nameof(commandUnknown) };
	}
}
