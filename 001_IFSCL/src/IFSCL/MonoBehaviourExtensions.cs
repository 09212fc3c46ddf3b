/*
 * Starts and stops coroutines on a behaviour; the skippable start runs the routine as a normal
 * coroutine and returns its handle for the stop call.
 */
using System;
using System.Collections;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// Extension methods on behaviours.
	/// </summary>
	public static class MonoBehaviourExtensions
	{
		public static Coroutine StartSkippableCoroutine(this MonoBehaviour _behaviour, IEnumerator _routine, Action _onSkip)
		{
			return _behaviour.StartCoroutine(_routine);
		}

		public static void StopSkippableCoroutine(this MonoBehaviour _behaviour, Coroutine _coroutine)
		{
			_behaviour.StopCoroutine(_coroutine);
		}
	}
}
