/*
 * Drives a row of square animators between an empty state and a complete state, either all at once
 * or one square at a time, and plays a bip on the related audio source. Every method does nothing
 * while the object is inactive in the hierarchy.
 */
using System.Collections.Generic;
using IFSCL.Database;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace IFSCL.Programs
{
	public class CarreauxSept : MonoBehaviour
	{
		public AudioSource relatedAudioSource;
		public List<Animator> listeAnimsCarreaux = new List<Animator>();

		
		public void Raz(bool direct = false)
		{
			if(!gameObject.activeSelf || !gameObject.activeInHierarchy)
				return;

			foreach(Animator anim in listeAnimsCarreaux)
			{
				// Direct mode starts the clip at normalized time 1 to show its end state
				// immediately, and it skips the bip.
				if(direct)
					anim.Play("CarreauVoid", -1, 1);
				else
					anim.Play("CarreauVoid", -1, 0);
			}

			if(!direct && relatedAudioSource)
				relatedAudioSource.PlayOneShot(Singleton<BanqueSonore>.Instance.data.connectLyokoBip);
		}
		public void Complete(bool direct = false)
		{
			if(!gameObject.activeSelf || !gameObject.activeInHierarchy)
				return;

			foreach(Animator anim in listeAnimsCarreaux)
			{
				if(direct)
					anim.Play("CarreauComplete", -1, 1);
				else
					anim.Play("CarreauComplete", -1, 0);

			}

			if(!direct && relatedAudioSource)
				relatedAudioSource.PlayOneShot(Singleton<BanqueSonore>.Instance.data.connectLyokoBip);
		}

		public void CompleteCarreau(int index)
		{
			if(!gameObject.activeSelf || !gameObject.activeInHierarchy)
				return;

			// The index must lie within listeAnimsCarreaux. The single-square versions always
			// restart the clip from its start and bip whenever an audio source is set.
			listeAnimsCarreaux[index].Play("CarreauComplete", -1, 0);

			if(relatedAudioSource)
				relatedAudioSource.PlayOneShot(Singleton<BanqueSonore>.Instance.data.connectLyokoBip);

		}
		public void RazCarreau(int index)
		{
			if(!gameObject.activeSelf || !gameObject.activeInHierarchy)
				return;

			listeAnimsCarreaux[index].Play("CarreauVoid", -1, 0);

			if(relatedAudioSource)
				relatedAudioSource.PlayOneShot(Singleton<BanqueSonore>.Instance.data.connectLyokoBip);
		}
	}
}
