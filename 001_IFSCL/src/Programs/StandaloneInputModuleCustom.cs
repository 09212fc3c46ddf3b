/*
 * Exposes the input module's last pointer event for pointer id -1, and keeps the last awakened
 * instance statically.
 */
using UnityEngine.EventSystems;

namespace IFSCL.Programs
{
	public class StandaloneInputModuleCustom : StandaloneInputModule
	{
		public static StandaloneInputModuleCustom instance;

		private void Awake()
		{
			instance = this;
		}

		public PointerEventData GetLastPointerEventDataPublic()
		{
			return GetLastPointerEventData(-1);
		}
	}
}
