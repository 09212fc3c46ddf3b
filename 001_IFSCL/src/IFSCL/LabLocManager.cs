using System;
using UnityEngine;
using IFSCL.RealWorld;

namespace IFSCL
{
	public class LabLocManager : LocManager
	{
		public static LabLocManager instance;

		public LabHoloManager holoManager;
		public Renderer upperScreen;

		void Awake()
		{
			instance = this;
		}

		public void SetupDamagedLook(bool instant)
		{
			throw new NotImplementedException("LabLocManager.SetupDamagedLook");
		}

		public void SetMatrixColor(RvColorType color, bool direct)
		{
			throw new NotImplementedException("LabLocManager.SetMatrixColor");
		}
	}
}
