using System;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The game scene's clock for delayed actions.
	/// </summary>
	public class GameSceneTime : MonoBehaviour
	{
		public static GameSceneTime instance;

		void Awake()
		{
			instance = this;
		}

		public void StartDelayedAction(float _delay, Action _action) => throw new NotImplementedException("GameSceneTime.StartDelayedAction");
	}
}
