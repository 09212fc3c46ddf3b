/*
 * Holds the UI references of a frontier-transition panel. Start sets the storage label to its
 * localized word, and SetupForLG writes a translated superc name into its text.
 */
using IFSCL.Database;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace IFSCL.Programs
{
	public class TransitionFrontiere : MonoBehaviour
	{
		public GameObject frontiere;
	 	
		public Image charge;
		public TextMeshProUGUI chargeTXT;
		public TextMeshProUGUI storageTXT;
		public TextMeshProUGUI supercTXT;

		public Animator chargesV;

		public CarreauxSept carreauxSept;
		void Start()
		{
			storageTXT.text = MSG.GetWord("memoryCacheStorage");
		}

		public void SetupForLG(string _translatedSupercName)
		{
			supercTXT.text = _translatedSupercName;
		}
	}

}
