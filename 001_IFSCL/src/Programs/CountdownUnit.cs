using System;
using System.Collections.Generic;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A named countdown with its callbacks (complete, stop, launch, pause) and the displays that
	/// show it. timer holds minutes, seconds and hundredths left.
	/// </summary>
	public class CountdownUnit
	{
		static readonly List<CountdownUnit> liste = new List<CountdownUnit>();

		public string nom;
		public Vector3 timer;
		public bool pauseStillRunning;
		readonly List<CountdownDisplay> displays = new List<CountdownDisplay>();
		Action onComplete;
		Action onStop;
		Action onLaunch;
		Action onPause;

		public static CountdownUnit CreateNew(string _nom, Action _onComplete = null, Action _onStop = null, Action _onLaunch = null, Action _onPause = null)
		{
			CountdownUnit unit = new CountdownUnit
			{
				nom = _nom,
				onComplete = _onComplete,
				onStop = _onStop,
				onLaunch = _onLaunch,
				onPause = _onPause
			};
			liste.Add(unit);
			return unit;
		}

		public void AddDynamicDisplay(CountdownDisplay _display)
		{
			displays.Add(_display);
			_display.unit = this;
		}

		public void RemoveDynamicDisplay(CountdownDisplay _display)
		{
			displays.Remove(_display);
		}

		public void SetTimer(float seconds, bool msgToEtat = true, bool direct = false)
		{
			throw new NotImplementedException("CountdownUnit.SetTimer");
		}

		public void Launch()
		{
			throw new NotImplementedException("CountdownUnit.Launch");
		}

		public void Stop()
		{
			throw new NotImplementedException("CountdownUnit.Stop");
		}

		public void Complete()
		{
			throw new NotImplementedException("CountdownUnit.Complete");
		}

		public void Reset()
		{
			throw new NotImplementedException("CountdownUnit.Reset");
		}

		public void EndAll(bool a = false, bool b = false)
		{
			throw new NotImplementedException("CountdownUnit.EndAll");
		}

		public bool IsRunning()
		{
			throw new NotImplementedException("CountdownUnit.IsRunning");
		}

		public void PauseButStillRunning()
		{
			throw new NotImplementedException("CountdownUnit.PauseButStillRunning");
		}

		public void UnPauseButStillRunning()
		{
			throw new NotImplementedException("CountdownUnit.UnPauseButStillRunning");
		}

		public void AfterManualDecrement(float seconds)
		{
			throw new NotImplementedException("CountdownUnit.AfterManualDecrement");
		}

		public float GetSpanTimeSinceStartupPoint()
		{
			throw new NotImplementedException("CountdownUnit.GetSpanTimeSinceStartupPoint");
		}
	}
}
