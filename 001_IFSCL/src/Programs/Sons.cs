using UnityEngine;

namespace IFSCL.Programs
{
	public static class Sons
	{
		public static AudioClip terminalButton;
		public static AudioClip enterKey;
		public static AudioClip commandUnknown;
	}
}
