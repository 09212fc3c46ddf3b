using System;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	public class TransLg3D : Camera3D_Manager
	{
		public static TransLg3D Instance;
		public Lg3dSwap lg3dSwap;
		public Animator animator;
		public GameObject LGModel;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void Display(LyokoGuerrier _lg)
		{
			throw new NotImplementedException("TransLg3D.Display");
		}

		public void UpdateMaterials(LyokoGuerrier _lg)
		{
			throw new NotImplementedException("TransLg3D.UpdateMaterials");
		}

		public void StartRotationNoRewind()
		{
			throw new NotImplementedException("TransLg3D.StartRotationNoRewind");
		}
	}
}
