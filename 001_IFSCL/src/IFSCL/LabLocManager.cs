/*
 * Awake makes this lab location manager the static instance, and the two setters only record a
 * damaged-look flag and a matrix colour in fields.
 */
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

		bool damagedLook;
		RvColorType matrixColor;

		void Awake()
		{
			instance = this;
		}

		public void SetupDamagedLook(bool onOff)
		{
			damagedLook = onOff;
		}

		public void SetMatrixColor(RvColorType color, bool direct)
		{
			matrixColor = color;
		}
	}
}
