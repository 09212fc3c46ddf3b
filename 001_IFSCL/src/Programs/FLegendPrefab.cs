/*
 * Adds text legend entries to a scrollable list: each call loads LegendBlocPrefab, fills it with
 * the two strings and parents it under contentToScroll.
 */
using UnityEngine;
using UnityEngine.UI;
using IFSCL.AbstractWorld;
namespace IFSCL.Programs
{
    public class FLegendPrefab : FContentPrefab<PrgLegend> {
		public Transform contentToScroll;
		public Scrollbar scrollbar;
	
		public void CreateLegendBloc(string a, string b) {
			GameObject tempBloc = GameObject.Instantiate(GameSceneData.ResourcesLoadReplacement("LegendBlocPrefab") as GameObject);
			tempBloc.GetComponent<LegendBloc>().SetValues(a, b);
			tempBloc.transform.SetParent(contentToScroll);
		}
	}
}
