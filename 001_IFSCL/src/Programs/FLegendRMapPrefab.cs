/*
 * Adds one legend entry per element type to a scrollable list by cloning
 * LegendFactoryElementBlocPrefab. The in-scene reference block is hidden at PostInit.
 */
using IFSCL.AbstractWorld;
using UnityEngine;
using UnityEngine.UI;
namespace IFSCL.Programs
{
    public class FLegendRMapPrefab : FContentPrefab<PrgLegendRMap> {
		public Transform contentToScroll;
		public Scrollbar scrollbar;
		public GameObject prefabRef;

		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);

			prefabRef.SetActive(false);
		}

		public void CreateLegendBloc(ElementTypes _t) {
			GameObject tempBloc = GameObject.Instantiate(GameSceneData.ResourcesLoadReplacement("LegendFactoryElementBlocPrefab") as GameObject);
			tempBloc.GetComponent<LegendFactoryElementBloc>().SetValues(_t);
			// Passing false keeps the clone's local values, and its scale is then forced to one.
			tempBloc.transform.SetParent(contentToScroll, false);
			tempBloc.transform.localScale = Vector3.one;
		}
	}
}
