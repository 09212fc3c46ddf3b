using System;
using System.Collections.Generic;
using UnityEngine;

namespace IFSCL.Cutscenes
{
	/// <summary>
	/// The subtitle banners of the characters, one each, that the cutscenes' subtitle tracks show.
	/// </summary>
	public class SubtitleAndQuestionManager
	{
		static readonly Dictionary<CharacterBase, GameObject> banners = new Dictionary<CharacterBase, GameObject>();

		public static UnityEngine.Object GetSubtitleBanner(CharacterBase character)
		{
			if (!banners.TryGetValue(character, out GameObject banner) || banner == null)
				banners[character] = banner = new GameObject("SubtitleBanner_" + character);
			return banner;
		}
	}
}
