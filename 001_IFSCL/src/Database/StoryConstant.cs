namespace IFSCL.Database
{
	/// <summary>
	/// A story flag: its value from the database and its value in the running game.
	/// </summary>
	public class StoryConstant
	{
		public StoryConstantType nom;
		public int baseValue;
		int runtimeValue;

		public StoryConstant(StoryConstantType _nom, int _baseValue = 0)
		{
			nom = _nom;
			baseValue = _baseValue;
			runtimeValue = _baseValue;
		}

		public int GetRuntimeValue()
		{
			return runtimeValue;
		}

		public bool IsOn()
		{
			return runtimeValue > 0;
		}

		public bool IsOff()
		{
			return runtimeValue == 0;
		}

		public void Set(bool _on, bool _direct = false)
		{
			Set(_on ? 1 : 0, _direct);
		}

		/// <summary>
		/// A change is told to the terminals, which show or hide their input; a direct change is not.
		/// </summary>
		public void Set(int _value, bool _direct = false)
		{
			if (runtimeValue == _value) return;
			runtimeValue = _value;
			if (!_direct) ProgramsBridge.terminalOnStoryConstantChangedAllOs?.Invoke();
		}
	}
}
