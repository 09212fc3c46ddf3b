/*
 * Finds the factory's elements among this object's children, inactive ones included, by element
 * type, and filters them by destroyed state or floor. An element counts as destroyed only when it
 * carries a destructible link whose destroyed flag is set. The terminal lookup takes its floor
 * from the current level of the factory plan program.
 */
using System;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL
{
	public class ReplikaFactoryAsset : MonoBehaviour
	{
		public static ReplikaFactoryAsset instance;
		public int minFloor;
		public int maxFloor;

		void Awake()
		{
			instance = this;
		}

		static bool IsDestroyed(ReplikaFactoryElement _e)
		{
			// An element with no link is never destroyed, so it always lands in the non-destroyed
			// list.
			ReplikaFactoryDestructibleLink link = _e.GetComponent<ReplikaFactoryDestructibleLink>();
			return link != null && link.destroyed;
		}

		public ReplikaFactoryElement[] GetAllElementsOfType(ElementTypes _type)
		{
			// Each call walks the children again; the order is the hierarchy order.
			return GetComponentsInChildren<ReplikaFactoryElement>(true).Where(e => e.elementType == _type).ToArray();
		}

		public ReplikaFactoryElement[] GetAllElementsOfType_OnlyDestroyed(ElementTypes _type)
		{
			return GetAllElementsOfType(_type).Where(IsDestroyed).ToArray();
		}

		public ReplikaFactoryElement[] GetAllElementsOfType_OnlyNonDestroyed(ElementTypes _type)
		{
			return GetAllElementsOfType(_type).Where(e => !IsDestroyed(e)).ToArray();
		}

		public ReplikaFactoryElement[] GetAllTerminalsFromLevel_Plan()
		{
			int level = ProgramsF.GetA_SC<PrgReplikaFactoryPlan>().graph.currentFactoryLevel;
			return GetAllElementsOfType(ElementTypes.ReplikaFactoryTerminal).Where(e => e.factoryLevel == level).ToArray();
		}

		/// <summary>
		/// Gives the first match in child order, or null when no element of that type is on the
		/// floor.
		/// </summary>
		public ReplikaFactoryElement GetElementByType(ElementTypes _type, int _factoryLevel)
		{
			// A level of -99 stands for any floor.
			return GetAllElementsOfType(_type).FirstOrDefault(e => _factoryLevel == -99 || e.factoryLevel == _factoryLevel);
		}
	}
}
