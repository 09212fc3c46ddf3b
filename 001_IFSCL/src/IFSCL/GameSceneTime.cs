using System;
using System.Collections;
using IFSCL.Programs;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The game scene's clock: the calendar moves on one time unit every timeUnitDuration seconds
	/// of play (not while paused), the timers set up with an action step, and delayed actions run.
	/// </summary>
	public class GameSceneTime : MonoBehaviour
	{
		public static GameSceneTime instance;
		public float timeUnitDuration = 60f;
		float unitElapsed;

		void Awake()
		{
			instance = this;
		}

		void Update()
		{
			MainTimer.UpdateInvoked(Time.deltaTime);
			if (VarG.modePause) return;
			unitElapsed += Time.deltaTime;
			if (unitElapsed < timeUnitDuration) return;
			unitElapsed -= timeUnitDuration;
			TimeManager.ABSTRACT_TIME.AddTimeUnits(1);
		}

		void OnDestroy()
		{
			MainTimer.ClearInvoked();
		}

		public void StartDelayedAction(float _delay, Action _action)
		{
			StartCoroutine(DelayedAction(_delay, _action));
		}

		IEnumerator DelayedAction(float _delay, Action _action)
		{
			yield return new WaitForSeconds(_delay);
			_action();
		}
	}
}
