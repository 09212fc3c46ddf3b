using System;
using System.Collections;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Coroutines that the player can skip; the skip callback runs when one is skipped.
	/// </summary>
	public static class SkippableCoroutineExtensions
	{
		public static Coroutine StartSkippableCoroutine(this MonoBehaviour _behaviour, IEnumerator _routine, Action _onSkip) => throw new NotImplementedException("SkippableCoroutineExtensions.StartSkippableCoroutine");

		public static void StopSkippableCoroutine(this MonoBehaviour _behaviour, Coroutine _coroutine) => throw new NotImplementedException("SkippableCoroutineExtensions.StopSkippableCoroutine");
	}
}
