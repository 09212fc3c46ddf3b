using IFSCL.Programs;
using UnityEngine;

namespace IFSCL.UI
{
	/// <summary>
	/// Picks the mouse cursor shown from the current state.
	/// </summary>
	public static class CursorManager
	{
		/// <summary>The kinds of cursor the state can ask for.</summary>
		public enum CursorState
		{
			normal,
			/// <summary>Over a map: the map cursor (OverCheck.cursorCarte).</summary>
			map,
			/// <summary>A map's borders are being dragged.</summary>
			drag,
			/// <summary>A reboot or a return to the past covers the screens: no cursor.</summary>
			hidden,
		}

		/// <summary>The cursor the last Check picked.</summary>
		public static CursorState current = CursorState.normal;

		/// <summary>
		/// The screens covered (a reboot running, the white screen of a return to the past or its
		/// filter shown) hide the cursor; otherwise a map drag, then the map cursor, then the plain
		/// one. A locked cursor (DragPanel) stays hidden.
		/// </summary>
		public static void Check()
		{
			bool rebooting = ProgramsBridge.rebootIsRunningSC != null && ProgramsBridge.rebootIsRunningSC();
			bool rewinding = FenlerenCore.IsWhiteOn()
				|| (RealWorldCanvas.instance != null && RealWorldCanvas.instance.rttpFilter != null && RealWorldCanvas.instance.rttpFilter.gameObject.activeSelf);

			if (rebooting || rewinding)
				current = CursorState.hidden;
			else if (IsDragging())
				current = CursorState.drag;
			else if (OverCheck.cursorCarte)
				current = CursorState.map;
			else
				current = CursorState.normal;

			Cursor.visible = current != CursorState.hidden && Cursor.lockState != CursorLockMode.Locked;
			EvdevoTools.DebugLogList.LogCursor("cursor: " + current);
		}

		static bool IsDragging()
		{
			return OverCheck.dragBorders_MazeMap || OverCheck.dragBorders_NMap || OverCheck.dragBorders_GMap || OverCheck.dragBorders_VMap
				|| OverCheck.dragBorders_TMap || OverCheck.dragBorders_ReplikaFactoryPlan || OverCheck.dragBorders_AelitaVisual
				|| OverCheck.dragBordersOfSMap || OverCheck.dragBordersOfSkidControl;
		}
	}
}
