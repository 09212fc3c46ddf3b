using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Tells the player about changes of the game situation.
	/// </summary>
	public class GameSituationInformer : MonoBehaviour
	{
		public static GameSituationInformer instance;

		void Awake()
		{
			instance = this;
		}

		public void OnTransferStarted()
		{
			throw new NotImplementedException("GameSituationInformer.OnTransferStarted");
		}
	}
}
