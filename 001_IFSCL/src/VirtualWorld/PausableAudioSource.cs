/*
 * Pauses and resumes the AudioSource on the same object when freeze events fire. It subscribes in
 * Awake and unsubscribes in OnDestroy, so the handlers stop once the object is destroyed.
 */
using IFSCL.VirtualWorld;
using UnityEngine;

//used in virtual worlds
namespace IFSCL.VirtualWorld
{
	public class PausableAudioSource : MonoBehaviour
	{
		private AudioSource _audioSource;

		private void Awake()
		{
			_audioSource = GetComponent<AudioSource>();
			FreezeEvents.OnFreezeEnabled += Pause;
			FreezeEvents.OnFreezeDisabled += Resume;
		}

		private void OnDestroy()
		{
			FreezeEvents.OnFreezeEnabled -= Pause;
			FreezeEvents.OnFreezeDisabled -= Resume;
		}

		private void Pause()
		{
			_audioSource.Pause();
		}

		private void Resume()
		{
			_audioSource.UnPause();
		}
	}
}
