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

		internal int transfersStarted;
		internal float lastTransferStartTime = -1f;

		void Awake()
		{
			instance = this;
		}

		/// <summary>
		/// A warrior was called to the scanners: the situation turns to a mission under way.
		/// </summary>
		public void OnTransferStarted()
		{
			transfersStarted++;
			lastTransferStartTime = Time.time;
		}
	}
}
