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

		void Awake()
		{
			Instance = this;
		}

		public void Show(bool _bigMode) => throw new NotImplementedException("Television3D.Show");
		public void Hide(bool _direct) => throw new NotImplementedException("Television3D.Hide");
		public void OnWindowClose() => throw new NotImplementedException("Television3D.OnWindowClose");
		public void UpdateChannel() => throw new NotImplementedException("Television3D.UpdateChannel");
		public void UpdatePresentateur() => throw new NotImplementedException("Television3D.UpdatePresentateur");
		public void CorrespondanceTXT() => throw new NotImplementedException("Television3D.CorrespondanceTXT");
		public void SetFutureVariationMode(bool _future) => throw new NotImplementedException("Television3D.SetFutureVariationMode");
		public void Raz_FromFenleren() => throw new NotImplementedException("Television3D.Raz_FromFenleren");
	}
}
