/*
 * Builds and refreshes the energy-expense panel. SetupContent instantiates one DepenseBlock per
 * Depense, once. While the object is enabled, a coroutine started in OnEnable calls UpdateInfo on
 * every block every 0.4 seconds; OnDisable stops it. Awake deactivates the panel so it starts
 * hidden.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Collections;


namespace IFSCL {
    public class OverBlockEnergie : MonoBehaviour {

		public GameObject nomsLISTE;
		public Text energyLeftTXT;
		public Image energyLeftGAUGE;
		public Color defaultColor;
		public Color redColor;
		public Color greenColor;

		public Transform blockContent;
		public bool setupped;

		public GameObject depenseBlock_PREFAB;

		List<DepenseBlock> depenseBlocks = new List<DepenseBlock>();

		public void Start()
		{
			StartCoroutine(Rebuild());
		}


        public IEnumerator Rebuild()
        {
			// Waits one fixed-update step so freshly created children exist before the layout is
			// forced.
			yield return new WaitForFixedUpdate();

			LayoutRebuilder.ForceRebuildLayoutImmediate(blockContent.GetComponent<RectTransform>());
        }


		public void OnEnable()
		{
			// Stops any running refresh before starting a new one, so re-enabling never runs two
			// loops at once.
			if (updateDepensesCC != null)
				StopCoroutine(updateDepensesCC);

			updateDepensesCC = StartCoroutine(UpdateDepenses());
		}

		

		public void OnDisable()
		{
			if (updateDepensesCC != null)
				StopCoroutine(updateDepensesCC);
		}


		public IEnumerator UpdateDepenses()
		{
			while (enabled)
			{
				foreach (DepenseBlock db in depenseBlocks)
				{
					db.UpdateInfo();
				}

				yield return new WaitForSeconds(0.4f);
            }
		}

		Coroutine updateDepensesCC;


		public void DisplayEnergyOverBlocNames(bool aff)
		{
			if (nomsLISTE != null)
				nomsLISTE.SetActive(aff);
		}

		public void Awake()
		{
			gameObject.SetActive(false);
		}

		public void SetupContent()
		{
			// Guard so repeated calls never create duplicate rows.
			if (setupped)
				return;

			setupped = true;
			depenseBlocks.Clear();

			foreach (Depense dep in Depense.liste)
			{
				GameObject depBlock = Instantiate(depenseBlock_PREFAB, blockContent);
				// Sucker depenses get red rows that start hidden and stay hidden while their total
				// is zero. All others are green and shown from the start.
				if(dep.sucker)
					depBlock.GetComponent<DepenseBlock>().Setup(dep, true, false, true);
				else
					depBlock.GetComponent<DepenseBlock>().Setup(dep, false, true);

				depenseBlocks.Add(depBlock.GetComponent<DepenseBlock>());
            }
		}



	}
}
