using System;

namespace IFSCL.Save
{
	/// <summary>
	/// One saved option of the settings or the profile.
	/// </summary>
	[Serializable]
	public class SavedOption
	{
		public int currentValue;

		public bool ToBool()
		{
			return currentValue != 0;
		}

		public void SetValue(int _value)
		{
			currentValue = _value;
		}
	}
}
