/*
 * Manages the Skidbladnir control's module panels in two scrolling columns. Panels are collected
 * anew on each call from the left containers and then the right ones, and containers without a
 * panel are skipped, so panel ids count the left column first. SetupPanels stores five static
 * callbacks that every instance shares. Each column's scroll index stays within that column's
 * containers.
 */
using System;
using System.Linq;
using UnityEngine;
using IFSCL.Programs.SkidContent;

namespace IFSCL.Programs
{
	/// <summary>
	/// The module panels of the Skidbladnir control, in two columns that scroll.
	/// </summary>
	public class SkidPanelManager : MonoBehaviour
	{
		public static SkidPanelManager instance;
		public GameObject controlSkidTransParticles;
		public GameObject[] containersL;
		public GameObject[] containersR;
		public SkidPanel p_torpedos;

		internal static Action onEnabled, onDisabled, onRepairStarted, onDamaged, onRepairCompleted;
		internal bool canvasShown;
		internal int scrollL, scrollR;
		internal SkidPanel zoomedPanel;
		internal SkidPanel mouseOver;
		internal float capShown;

		void Awake()
		{
			instance = this;
		}

		SkidPanel[] Panels()
		{
			// Example: three left containers, one without a panel, and two right ones give four
			// panels; id 2 is the first right panel.
			return containersL.Concat(containersR).Where(_c => _c != null).Select(_c => _c.GetComponentInChildren<SkidPanel>(true)).Where(_p => _p != null).ToArray();
		}

		public static SkidPanel GetPanelByModule(SkModule _module)
		{
			// Null until an instance has woken; otherwise the first panel linked to that module.
			return instance == null ? null : instance.Panels().FirstOrDefault(_p => _p.linkedModule != null && _p.linkedModule.module == _module);
		}

		public static void SetupPanels(Action _onEnabled, Action _onDisabled, Action _onRepairStarted, Action _onDamaged, Action _onRepairCompleted)
		{
			onEnabled = _onEnabled;
			onDisabled = _onDisabled;
			onRepairStarted = _onRepairStarted;
			onDamaged = _onDamaged;
			onRepairCompleted = _onRepairCompleted;
		}

		/// <summary>
		/// The panel of that place: the left column's panels first, then the right's.
		/// </summary>
		public SkidPanel GetPanelById(int _id)
		{
			SkidPanel[] _panels = Panels();
			return _id >= 0 && _id < _panels.Length ? _panels[_id] : null;
		}

		public void ScrollToPanel(SkidModule _module)
		{
			// These indices are container positions, not panel ids; a column without the module
			// keeps its scroll.
			int _l = Array.FindIndex(containersL, _c => _c != null && _c.GetComponentInChildren<SkidPanel>(true)?.linkedModule == _module);
			int _r = Array.FindIndex(containersR, _c => _c != null && _c.GetComponentInChildren<SkidPanel>(true)?.linkedModule == _module);
			if (_l >= 0) scrollL = _l;
			if (_r >= 0) scrollR = _r;
		}

		public void DisplayCanvas(bool _onOff)
		{
			canvasShown = _onOff;
		}

		public void UpdateCapRotationDisplay(bool _direct)
		{
			capShown = VarG.skidbladnir != null ? VarG.skidbladnir.capTarget : 0f;
		}

		public void KillMouseOver()
		{
			mouseOver = null;
		}

		public void OnPanelZoomCall(SkidPanel _skp)
		{
			// The previous panel is unzoomed first, so at most one panel is zoomed.
			if (zoomedPanel != null) zoomedPanel.zoomed = false;
			zoomedPanel = _skp;
			_skp.zoomed = true;
		}

		public void OnPanelUnZoomCall(SkidPanel _skp)
		{
			_skp.zoomed = false;
			// The record is cleared only if this panel is the zoomed one, so unzooming a different
			// panel leaves it.
			if (zoomedPanel == _skp) zoomedPanel = null;
		}

		public void DoScroll_UpL()
		{
			scrollL = Math.Max(0, scrollL - 1);
		}

		public void DoScroll_DownL()
		{
			// Clamped to the last container: with four containers, scrollL stops at 3.
			scrollL = Math.Min(containersL.Length - 1, scrollL + 1);
		}

		public void DoScroll_UpR()
		{
			scrollR = Math.Max(0, scrollR - 1);
		}

		public void DoScroll_DownR()
		{
			scrollR = Math.Min(containersR.Length - 1, scrollR + 1);
		}
	}
}
