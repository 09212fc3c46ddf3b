/*
 * A singleton 3D view of the replika factory plan that keeps the hovered and selected factory
 * elements, a dark-layer flag, and a previous-floor snapshot flag that a level change clears.
 */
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
		public bool prevFloorSnapshot;
		public bool darkLayerDisplayed;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public void CapturePrevFloorSnapshot()
		{
			prevFloorSnapshot = true;
		}

		public void OnLevelChanged()
		{
			prevFloorSnapshot = false;
		}

		public void DisplayDarkLayer(bool _onOff)
		{
			darkLayerDisplayed = _onOff;
		}
	}
}
