using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class TourSuperscan3D : Camera3D_Manager
	{
		public static TourSuperscan3D instance;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public void SetUpcomingColor(Camps _camp)
		{
			throw new NotImplementedException("TourSuperscan3D.SetUpcomingColor");
		}

		public void UpdateRegen(bool _isRegenerating, Camps _camp)
		{
			throw new NotImplementedException("TourSuperscan3D.UpdateRegen");
		}

		public void animActivation()
		{
			throw new NotImplementedException("TourSuperscan3D.animActivation");
		}

		public void animDesactivation()
		{
			throw new NotImplementedException("TourSuperscan3D.animDesactivation");
		}

		public void contourCligne()
		{
			throw new NotImplementedException("TourSuperscan3D.contourCligne");
		}

		public void RegularBlip()
		{
			throw new NotImplementedException("TourSuperscan3D.RegularBlip");
		}
	}
}
