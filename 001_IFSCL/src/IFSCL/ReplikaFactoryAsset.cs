using System;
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

		public ReplikaFactoryElement[] GetAllElementsOfType(ElementTypes _type)
		{
			throw new NotImplementedException("ReplikaFactoryAsset.GetAllElementsOfType");
		}

		public ReplikaFactoryElement[] GetAllElementsOfType_OnlyDestroyed(ElementTypes _type)
		{
			throw new NotImplementedException("ReplikaFactoryAsset.GetAllElementsOfType_OnlyDestroyed");
		}

		public ReplikaFactoryElement[] GetAllElementsOfType_OnlyNonDestroyed(ElementTypes _type)
		{
			throw new NotImplementedException("ReplikaFactoryAsset.GetAllElementsOfType_OnlyNonDestroyed");
		}

		public ReplikaFactoryElement[] GetAllTerminalsFromLevel_Plan()
		{
			throw new NotImplementedException("ReplikaFactoryAsset.GetAllTerminalsFromLevel_Plan");
		}

		public ReplikaFactoryElement GetElementByType(ElementTypes _type, int _factoryLevel)
		{
			throw new NotImplementedException("ReplikaFactoryAsset.GetElementByType");
		}
	}
}
