using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace IFSCL.Programs
{
	public class StandaloneInputModuleCustom : MonoBehaviour
	{
		public static StandaloneInputModuleCustom instance;

		private void Awake()
		{
			instance = this;
		}

		public PointerEventData GetLastPointerEventDataPublic()
		{
			throw new NotImplementedException("StandaloneInputModuleCustom.GetLastPointerEventDataPublic");
		}
	}
}
