using System;
using System.Linq;

namespace IFSCL.Programs.SkidContent
{
	/// <summary>
	/// The Skidbladnir's modules, in build order.
	/// </summary>
	public class SkidModuleManager
	{
		public SkidModule[] list;
		public SkidModule sonar;
		public SkidTurbohelix turboHelix;

		/// <summary>
		/// A module by its name (internal or translated) or by its first three letters.
		/// </summary>
		public SkidModule GetByNameOrShortcut(string _name)
		{
			if (string.IsNullOrEmpty(_name) || list == null) return null;
			return list.FirstOrDefault(_m => string.Equals(_m.module.ToString(), _name, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(_m.GetTranslatedName(), _name, StringComparison.OrdinalIgnoreCase)
				|| (_name.Length == 3 && _m.module.ToString().StartsWith(_name, StringComparison.OrdinalIgnoreCase)));
		}

		public int GetOrder(SkModule _module)
		{
			return Array.FindIndex(list, _m => _m.module == _module);
		}

		public float GetTotalLifePercentage()
		{
			return list == null || list.Length == 0 ? 0f : 100f * list.Count(_m => !_m.damaged) / list.Length;
		}
	}
}
