/*
 * Keeps two static camera managers, grey or base depending on isGreyInstance at Awake; UpdateCams
 * shows or hides each one by asking whether its render target is needed.
 */
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.AbstractWorld
{
	public class Navskid3D : Camera3D_Manager
	{
		public static Navskid3D greyInstance;
		public static Navskid3D baseInstance;

		public bool isGreyInstance;

		public override void Awake ()
		{
			if (isGreyInstance)
				greyInstance = this;
			else
				baseInstance = this;

			base.Awake ();
		}

		public static void UpdateCams()
		{
			if (PrgNavskidControl.IsNavskidCamNeeded("RT_navskidControlGrey"))
				greyInstance.Show();
			else
				greyInstance.Hide();

			if (PrgNavskidControl.IsNavskidCamNeeded("RT_navskidControl"))
				baseInstance.Show();
			else
				baseInstance.Hide ();
		}
	}
}
