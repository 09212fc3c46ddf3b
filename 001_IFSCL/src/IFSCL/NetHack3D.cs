using System;
using System.Collections.Generic;
using IFSCL.Programs;
using IFSCL.Save;
using RTSCam;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The 3D network map of the NetHack program: its relays and cameras.
	/// </summary>
	public class NetHack3D : MonoBehaviour
	{
		public static NetHack3D instance;

		public RtsCamera rtsCam;
		public Camera rtCam;
		public int randomSeed;
		public List<string> addedRelays = new List<string>();
		public List<string> allRelayAddresses = new List<string>();
		public List<string> workingRelaysAdresses = new List<string>();

		void Awake()
		{
			instance = this;
		}

		public void AddRelay(string _address) => throw new NotImplementedException("NetHack3D.AddRelay");
		public bool AreAddressCorresponding() => throw new NotImplementedException("NetHack3D.AreAddressCorresponding");
		public void CenterBackToAntenna() => throw new NotImplementedException("NetHack3D.CenterBackToAntenna");
		public void DisplayAllPulse() => throw new NotImplementedException("NetHack3D.DisplayAllPulse");
		public void DoFinalConfiguration(bool _direct) => throw new NotImplementedException("NetHack3D.DoFinalConfiguration");
		public void DoUnsetup() => throw new NotImplementedException("NetHack3D.DoUnsetup");
		public void Show() => throw new NotImplementedException("NetHack3D.Show");
		public void Hide() => throw new NotImplementedException("NetHack3D.Hide");
		public void ZoomOut() => throw new NotImplementedException("NetHack3D.ZoomOut");
		public void LoadFromGameSave(GameCamData _cam, ProgramsFData _data) => throw new NotImplementedException("NetHack3D.LoadFromGameSave");
	}
}
