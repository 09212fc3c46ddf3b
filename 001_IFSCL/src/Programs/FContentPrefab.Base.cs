using System;
using System.Collections.Generic;
using IFSCL.Programs.Helpers;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Content of a program window: the view a Fenetre loads for its program. It holds the link to
	/// the program, the audio sources the window mutes, and the hooks the window calls while it
	/// opens, minimizes and closes.
	/// </summary>
	public class FContentPrefab : MonoBehaviour
	{
		public ProgramsF link;
		public List<AudioSource> audioSources = new List<AudioSource>();
		public KeyboardWindowInteract keyboardWindowInteract;
		public AutoCloseGauge autoCloseGauge;
		public MeshCollider rawCollider;
		public bool visible;

		/// <summary>
		/// Raised at the end of PostInit, once link is set.
		/// </summary>
		public event Action onPostInit;

		public OSTarget osTarget => link.osTarget;

		/// <summary>
		/// Puts the content inside the window mask and gathers its audio sources.
		/// </summary>
		public virtual void Initialiser(Transform maskContent)
		{
			transform.SetParent(maskContent, false);
			foreach (AudioSource source in GetComponentsInChildren<AudioSource>(true))
			{
				if (!audioSources.Contains(source))
					audioSources.Add(source);
			}
		}

		public virtual void PostInit(ProgramsF f)
		{
			link = f;
			onPostInit?.Invoke();
		}

		public void AddAutoCloseEntry(AutoCloseGauge _gauge)
		{
			autoCloseGauge = _gauge;
		}

		public OverCheck GetContentOverCheck()
		{
			return GetComponent<OverCheck>();
		}

		public void PlayOneShot(AudioClip _ac, float volumeScale = 1.0f)
		{
			link.PlayOneShot(_ac, volumeScale);
		}

		public void Show()
		{
			visible = true;
		}

		public void Hide()
		{
			visible = false;
		}

		/// <summary>
		/// The window is open: its content is shown.
		/// </summary>
		public void Activer()
		{
			gameObject.SetActive(true);
			visible = true;
		}

		/// <summary>
		/// The window unfolds: its content is there but not shown whole yet.
		/// </summary>
		public void ActiverPartiellement()
		{
			gameObject.SetActive(true);
		}

		public void Desactiver()
		{
			visible = false;
			gameObject.SetActive(false);
		}

		public virtual void OnVarGLoaded()
		{
		}

		public virtual void OnOpenCall()
		{
		}

		public virtual void OnOpenStarted(bool direct)
		{
		}

		public virtual void OnOpenFinished(bool direct)
		{
		}

		public virtual void OnCloseStarted(bool direct = false)
		{
		}

		public virtual void OnCloseFinished()
		{
		}

		public virtual void CallPlaybackAction(PlaybackActions _playbackValue)
		{
		}

		public virtual void SetRawImageTexture(RenderTexture _rt)
		{
			Debug.LogError("No implementation of SetRawImageTexture on: " + name);
		}
	}
}
