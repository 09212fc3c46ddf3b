/*
 * The scene's television, reached through Instance, which the last one to wake sets. It keeps its
 * display state in plain fields: size mode, channel, future mode, presenter flag and whether the
 * correspondence text was shown. Show and Hide switch the object on and off. Raz_FromFenleren sets
 * the channel back to 0, clears the text and the future mode, and hides it.
 */
using System;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The 3D television of the scene.
	/// </summary>
	public class Television3D : MonoBehaviour
	{
		public static Television3D Instance;

		public bool isBigMode;
		public int channel;
		public bool futureMode;
		public bool cipherPresentateur;
		public bool correspondanceShown;

		void Awake()
		{
			Instance = this;
		}

		public void Show(bool _bigMode) {
			isBigMode = _bigMode;
			gameObject.SetActive(true);
		}
		public void Hide(bool _direct) => gameObject.SetActive(false);
		public void OnWindowClose() => isBigMode = false;
		/// <summary>
		/// Each call moves the channel up by one, with no wrap.
		/// </summary>
		public void UpdateChannel() => channel++;
		public void UpdatePresentateur() => cipherPresentateur = VarG.cipher;
		public void CorrespondanceTXT() => correspondanceShown = true;
		public void SetFutureVariationMode(bool _future) => futureMode = _future;
		public void Raz_FromFenleren() {
			channel = 0;
			correspondanceShown = false;
			futureMode = false;
			gameObject.SetActive(false);
		}
	}
}
