/*
 * Named countdowns live in a static list and are stepped each frame by one ticker made with the
 * first countdown. Time left is kept in seconds; UpdateTimer turns it into the timer vector and
 * refreshes every linked display. Launch, pause and unpause only flip flags; Tick subtracts frame
 * time and calls Complete at zero. Destroying the ticker clears the list, so older units are never
 * ticked again.
 */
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
			// Unity's null check also treats a destroyed ticker as null, so a new one is made
			// after the old one is gone.
			if (ticker == null)
			{
				ticker = new GameObject("CountdownTicker").AddComponent<CountdownTicker>();
			}
			return unit;
		}

		public void AddDynamicDisplay(CountdownDisplay _display)
		{
			displays.Add(_display);
			// Points the display back at this unit so its Refresh reads this timer.
			_display.unit = this;
		}

		public void RemoveDynamicDisplay(CountdownDisplay _display)
		{
			displays.Remove(_display);
		}

		float duration;
		float left;
		bool running;
		static CountdownTicker ticker;

		public void SetTimer(float seconds, bool msgToEtat = true, bool direct = false)
		{
			duration = seconds;
			left = seconds;
			UpdateTimer();
			if (!direct)
			{
				foreach (CountdownDisplay d in displays)
				{
					d.StartTimerAnm();
				}
			}
		}

		public void Launch()
		{
			running = true;
			pauseStillRunning = false;
			onLaunch?.Invoke();
			UpdateTimer();
		}

		public void Stop()
		{
			running = false;
			pauseStillRunning = false;
			onStop?.Invoke();
			UpdateTimer();
		}

		/// <summary>
		/// The time is zeroed and displays refreshed before onComplete, so the callback sees
		/// 00:00:00.
		/// </summary>
		public void Complete()
		{
			running = false;
			pauseStillRunning = false;
			left = 0;
			UpdateTimer();
			onComplete?.Invoke();
		}

		public void Reset()
		{
			running = false;
			pauseStillRunning = false;
			left = duration;
			UpdateTimer();
		}

		/// <summary>
		/// a zeroes the time left and b refreshes the displays; no callback fires.
		/// </summary>
		public void EndAll(bool a = false, bool b = false)
		{
			running = false;
			pauseStillRunning = false;
			if (a)
			{
				left = 0;
			}
			if (b)
			{
				UpdateTimer();
			}
		}

		public bool IsRunning()
		{
			return running;
		}

		/// <summary>
		/// Only a running countdown pauses; pauseStillRunning lets UnPauseButStillRunning resume it
		/// and keeps Refresh from showing dashes.
		/// </summary>
		public void PauseButStillRunning()
		{
			if (!running)
			{
				return;
			}
			running = false;
			pauseStillRunning = true;
			onPause?.Invoke();
		}

		public void UnPauseButStillRunning()
		{
			if (!pauseStillRunning)
			{
				return;
			}
			pauseStillRunning = false;
			running = true;
		}

		/// <summary>
		/// Sets the time left directly; at zero or below a running countdown completes on its next
		/// tick.
		/// </summary>
		public void AfterManualDecrement(float seconds)
		{
			left = seconds;
			UpdateTimer();
		}

		/// <summary> Share of the set time already spent, from 0 at launch to 1 at the end. </summary>
		public float GetSpanTimeSinceStartupPoint()
		{
			// Example: duration 60 with 15 left gives 0.75; a zero duration gives 0 instead of
			// dividing by zero.
			return duration > 0 ? Mathf.Clamp01(1f - left / duration) : 0f;
		}

		void Tick(float deltaTime)
		{
			left -= deltaTime;
			if (left <= 0)
			{
				Complete();
				return;
			}
			UpdateTimer();
		}

		void UpdateTimer()
		{
			float l = Mathf.Max(0, left);
			// Example: 125.37 seconds gives (2, 5, 37); negative time shows as zero.
			timer = new Vector3(Mathf.Floor(l / 60f), Mathf.Floor(l % 60f), Mathf.Floor(l * 100f % 100f));
			foreach (CountdownDisplay d in displays)
			{
				d.Refresh();
			}
		}

		/// <summary> Steps the running countdowns once a frame; the scene's countdowns end with it. </summary>
		public class CountdownTicker : MonoBehaviour
		{
			void OnDestroy()
			{
				liste.Clear();
			}

			void Update()
			{
				// A copy is looped over so callbacks fired by Complete can create countdowns
				// without breaking the loop.
				foreach (CountdownUnit unit in liste.ToArray())
				{
					if (unit.running)
					{
						unit.Tick(Time.deltaTime);
					}
				}
			}
		}
	}
}
