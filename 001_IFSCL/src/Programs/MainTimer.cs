using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace IFSCL.Programs
{
	/// <summary>
	/// A named timer of the game loop that counts down in steps of its interval: polled each frame
	/// through TryDecrement, or, once set up with an action, stepped by the game scene's clock.
	/// </summary>
	public class MainTimer
	{
		public string nom;
		public float interval;
		public UnityAction onLaunched;
		public UnityAction onStopped;

		float remaining;
		bool running;
		bool paused;
		Action onIncrement;
		static readonly List<MainTimer> invoked = new List<MainTimer>();

		public MainTimer(string _nom, float _interval = 1f)
		{
			nom = _nom;
			interval = _interval;
		}

		public void Launch()
		{
			Reset();
			onLaunched?.Invoke();
		}

		public void Stop()
		{
			running = false;
			paused = false;
			onStopped?.Invoke();
		}

		public bool IsRunning() => running;
		public void Pause() => paused = true;
		public void UnPause() => paused = false;

		public void Reset()
		{
			remaining = interval;
			running = true;
			paused = false;
		}

		/// <summary>
		/// Counts the frame's time down; true once the interval is spent, and the count starts again.
		/// </summary>
		public bool TryDecrement() => Step(Time.deltaTime);

		bool Step(float _deltaTime)
		{
			if (!running || paused) return false;
			remaining -= _deltaTime;
			if (remaining > 0f) return false;
			remaining = interval;
			return true;
		}

		public void InvokeSetup(Action _onIncrement)
		{
			onIncrement = _onIncrement;
			if (!invoked.Contains(this)) invoked.Add(this);
		}

		/// <summary>
		/// Steps the timers set up with an action, once a frame; the game scene's clock calls it.
		/// </summary>
		internal static void UpdateInvoked(float _deltaTime)
		{
			foreach (MainTimer timer in invoked.ToArray())
			{
				if (timer.Step(_deltaTime)) timer.onIncrement();
			}
		}

		internal static void ClearInvoked() => invoked.Clear();

		public MainTimerSubSaveData GenerateSave()
		{
			return new MainTimerSubSaveData { remaining = remaining, running = running, paused = paused };
		}

		public void LoadFrom_Savegame(MainTimerSubSaveData _data)
		{
			remaining = _data.remaining;
			running = _data.running;
			paused = _data.paused;
		}
	}
}
