using System;
using UnityEngine.Events;

namespace IFSCL.Programs
{
	/// <summary>
	/// A named timer of the game loop that counts down in steps of its interval.
	/// </summary>
	public class MainTimer
	{
		public string nom;
		public float interval;
		public UnityAction onLaunched;
		public UnityAction onStopped;

		public MainTimer(string _nom, float _interval = 1f)
		{
			nom = _nom;
			interval = _interval;
		}

		public void Launch() => throw new NotImplementedException("MainTimer.Launch");
		public void Stop() => throw new NotImplementedException("MainTimer.Stop");
		public bool IsRunning() => throw new NotImplementedException("MainTimer.IsRunning");
		public void Pause() => throw new NotImplementedException("MainTimer.Pause");
		public void UnPause() => throw new NotImplementedException("MainTimer.UnPause");
		public void Reset() => throw new NotImplementedException("MainTimer.Reset");
		public bool TryDecrement() => throw new NotImplementedException("MainTimer.TryDecrement");
		public void InvokeSetup(Action _onIncrement) => throw new NotImplementedException("MainTimer.InvokeSetup");
		public MainTimerSubSaveData GenerateSave() => throw new NotImplementedException("MainTimer.GenerateSave");
		public void LoadFrom_Savegame(MainTimerSubSaveData _data) => throw new NotImplementedException("MainTimer.LoadFrom_Savegame");
	}
}
