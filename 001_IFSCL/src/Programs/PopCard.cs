/*
 * Info card for one element of the Replika factory map, kept in step with openCloseStatus so that
 * repeated Show or Hide calls are ignored. Showing links the element and tells the map's pop card
 * manager whether to display force field info, which is true only for a destructible link whose
 * field is Activated. Hiding clears the link and the manager's current card and turns that info
 * off.
 */
using IFSCL;
using IFSCL.AbstractWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	public class PopCard : MonoBehaviour
	{
		public ElementTypes pType;
		public ReplikaFactoryElement linkedElement;
		public OpenCloseStatus openCloseStatus = OpenCloseStatus.Closed;

		public void Show(ReplikaFactoryElement _element)
		{
			if (openCloseStatus == OpenCloseStatus.Opened || openCloseStatus == OpenCloseStatus.Opening)
				return;

			MSG.AffDebugInfo("Show PopCard: " + pType);
			linkedElement = _element;
			gameObject.SetActive(true);
			openCloseStatus = OpenCloseStatus.Opened;
			if (
				linkedElement.GetComponent<ReplikaFactoryDestructibleLink>() != null
			)
			{
				ProgramsF.GetA_SC<PrgReplikaFactoryMap>().graph.popCardManager.DisplayForceFieldInfo(
					linkedElement.GetComponent<ReplikaFactoryDestructibleLink>().forceFieldState ==
					ForceFieldState.Activated);
			}
			else
			{
				ProgramsF.GetA_SC<PrgReplikaFactoryMap>().graph.popCardManager.DisplayForceFieldInfo(false);
			}
		}

		public void Hide()
		{
			if (openCloseStatus == OpenCloseStatus.Closed || openCloseStatus == OpenCloseStatus.Hiding)
				return;

			MSG.AffDebugInfo("Hide PopCard: " + pType);
			gameObject.SetActive(false);
			openCloseStatus = OpenCloseStatus.Closed;
			if (linkedElement != null)
			{
				linkedElement = null;
				ProgramsF.GetA_SC<PrgReplikaFactoryMap>().graph.popCardManager.current = null;
			}

			ProgramsF.GetA_SC<PrgReplikaFactoryMap>().graph.popCardManager.DisplayForceFieldInfo(false);
		}

		public void OnValidate()
		{
			// Editor validation keeps the object's name in step with pType.
			name = "popCard_" + pType;
		}
	}
}
