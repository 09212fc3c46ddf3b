/*
 * The ship view singleton tracks the supersonar. Opening it hides the selection feedback, but
 * closing only clears the flag and leaves the feedback hidden.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The Skidbladnir control's 3D view of the ship.
	/// </summary>
	public class SkidControl3D : Camera3D_Manager
	{
		public static SkidControl3D instance;
		public SkidModelManager modelManager;
		public GameObject selectionFeedback;

		internal bool supersonarOpen;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public void OnSupersonarOpens()
		{
			supersonarOpen = true;
			selectionFeedback.SetActive(false);
		}

		public void OnSupersonarCloses()
		{
			supersonarOpen = false;
		}
	}
}
