/*
 * Camera channel buttons: a press sends its index to logicAction.SetChannel. OnChannelUpdated
 * reparents the highlight under the button at the current camera index and zeroes its local offset
 * and rotation.
 */
using IFSCL.AbstractWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	public class FCamUsinePrefab : FContentPrefab<PrgCamUsine>
	{
		//Les Boutons
		public Transform[] channelButtons;
		public GameObject selectionHL;
		public GameObject numerCam;


		public void OnBtn(int _id)
		{
			logicAction.SetChannel(_id);
		}

		public void OnChannelUpdated()
		{
			selectionHL.transform.SetParent(channelButtons[CamerasUsine3D.Instance.currentID], false);
			selectionHL.transform.localPosition = Vector3.zero;
			selectionHL.transform.localRotation = Quaternion.identity;
		}
	}
}
