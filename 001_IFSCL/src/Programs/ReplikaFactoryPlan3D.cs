using System;
using UnityEngine;
using IFSCL.AbstractWorld;

namespace IFSCL.Programs
{
	public class ReplikaFactoryPlan3D : Camera3D_Manager
	{
		public static ReplikaFactoryPlan3D instance;
		public PathDrawer pathDrawer;
		public IRkHoverFeedback rkFeedbackI;
		public ReplikaFactoryElement lastHovered;
		public ReplikaFactoryElement lastSelectedElement;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public void CapturePrevFloorSnapshot()
		{
			throw new NotImplementedException("ReplikaFactoryPlan3D.CapturePrevFloorSnapshot");
		}

		public void OnLevelChanged()
		{
			throw new NotImplementedException("ReplikaFactoryPlan3D.OnLevelChanged");
		}

		public void DisplayDarkLayer(bool _onOff)
		{
			throw new NotImplementedException("ReplikaFactoryPlan3D.DisplayDarkLayer");
		}
	}
}
