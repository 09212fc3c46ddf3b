/*
 * Animates code generation. StartUpdate puts every letter slot back to pending. Each UpdateValues
 * call with progress from 0 to 100 shows the percentage, scrambles every pending letter with a
 * random alphabet entry, and validates at most one more letter, which then stops changing.
 */
using IFSCL;
using IFSCL.Programs;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class FVirtCodesGenPrefab : FContentPrefab<PrgVirtCodesGen>
	{
		public Image fillBar;

		public TextMeshProUGUI fillText;

		public TextMeshProUGUI fillTextBg;

		public Text[] letters;

		public AudioSource loopAudioSource;

		public AudioClip generateLetter;

		public List<Text> lettersToValidate = new List<Text>();

		public List<Text> lettersValidated = new List<Text>();

		public string[] alphabet = new string[9] { "A", "B", "C", "D", "E", "F", "X", "Y", "Z" };

		public void StartUpdate()
		{
			lettersToValidate = new List<Text>(letters);
			lettersValidated = new List<Text>();
			Text[] array = letters;
			foreach (Text text in array)
			{
				text.GetComponentInParent<Animator>(includeInactive: true).Play("idle");
			}
		}

		public void UpdateValues(float value)
		{
			fillBar.fillAmount = value / 100f;
			fillText.text = $"{value:00}%";
			fillTextBg.text = $"{value:00}%";
			foreach (Text item in lettersToValidate)
			{
				item.text = alphabet[Random.Range(0, alphabet.Length)];
			}
			// A letter is validated when progress plus 5% is above the share already validated.
			// With 4 letters and 2 done (0.5), the next one needs a value over 45. Only one per
			// call, so jumps in progress are caught up over later calls.
			if (lettersToValidate.Count > 0 && value / 100f + 0.05f > (float)lettersValidated.Count / (float)letters.Length)
			{
				ValidateLetter(lettersToValidate[0]);
			}
		}

		public void ValidateLetter(Text _t)
		{
			// Letters already validated or not pending are ignored, so validating twice has no
			// effect.
			if (lettersToValidate.Contains(_t))
			{
				lettersToValidate.Remove(_t);
				lettersValidated.Add(_t);
				_t.GetComponentInParent<Animator>(includeInactive: true).Play("validate");
				PlayOneShot(generateLetter);
			}
		}
	}
}
