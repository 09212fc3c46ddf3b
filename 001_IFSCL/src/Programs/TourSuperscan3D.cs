/*
 * Records the superscan tower's display state: its camp and colour, regeneration, activation, and
 * a blip count that both blip calls raise. The last awakened instance is kept statically.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The superscan's 3D tower: its colour (the camp about to hold it), activation and blips.
	/// </summary>
	public class TourSuperscan3D : Camera3D_Manager
	{
		public static TourSuperscan3D instance;

		internal Camp upcomingCamp;
		internal Color upcomingColor;
		internal bool regenerating;
		internal bool activated;
		internal int blips;

		public override void Awake()
		{
			// Set before base.Awake, so the instance is already there while the base class wakes.
			instance = this;
			base.Awake();
		}

		public void SetUpcomingColor(Camps _camp)
		{
			// A null camp means neutral and white.
			upcomingCamp = _camp != null ? _camp.nom : Camp.neutre;
			upcomingColor = _camp != null ? _camp.towerColorMonoscan : Color.white;
		}

		public void UpdateRegen(bool _isRegenerating, Camps _camp)
		{
			regenerating = _isRegenerating;
			// A null camp keeps the previous colour.
			if (_camp != null) upcomingColor = _camp.towerColorMonoscan;
		}

		public void animActivation()
		{
			activated = true;
		}

		public void animDesactivation()
		{
			activated = false;
		}

		public void contourCligne()
		{
			blips++;
		}

		public void RegularBlip()
		{
			blips++;
		}
	}
}
