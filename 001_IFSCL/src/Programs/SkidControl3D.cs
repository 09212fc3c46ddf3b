using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SkidControl3D : Camera3D_Manager
	{
		public static SkidControl3D instance;
		public SkidModelManager modelManager;
		public GameObject selectionFeedback;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public void OnSupersonarOpens()
		{
			throw new NotImplementedException("SkidControl3D.OnSupersonarOpens");
		}

		public void OnSupersonarCloses()
		{
			throw new NotImplementedException("SkidControl3D.OnSupersonarCloses");
		}
	}
}
