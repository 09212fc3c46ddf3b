/*
 * Holds the relay state of the NetHack 3D map: twelve distinct relay addresses drawn from
 * randomSeed, a working subset of them, and the relays the player has added. The configuration
 * matches when exactly four distinct working relays are added. Loading a save reseeds and
 * regenerates, then replaces the address list and added relays with the saved ones and applies the
 * saved camera.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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

		public bool pulsesDisplayed;

		void Awake()
		{
			instance = this;
			// Generation runs only when the list is empty, so addresses already in it are kept.
			if (allRelayAddresses.Count == 0)
			{
				GenerateRelays();
			}
		}

		/// <summary> Draws the relay addresses of the network and the ones that work from randomSeed. </summary>
		void GenerateRelays()
		{
			System.Random rnd = new System.Random(randomSeed);
			allRelayAddresses.Clear();
			workingRelaysAdresses.Clear();
			while (allRelayAddresses.Count < 12)
			{
				// Each address is a lowercase letter and a number from 100 to 999, such as "k452";
				// duplicates are drawn again, and each new address is working when Next(3) gives 1
				// or 2, two chances in three.
				string address = ((char)('a' + rnd.Next(26))).ToString() + rnd.Next(100, 1000);
				if (!allRelayAddresses.Contains(address))
				{
					allRelayAddresses.Add(address);
					if (rnd.Next(3) > 0)
					{
						workingRelaysAdresses.Add(address);
					}
				}
			}
		}

		public void AddRelay(string _address) {
			if (!addedRelays.Contains(_address))
			{
				addedRelays.Add(_address);
			}
		}
		/// <summary>
		/// Four added addresses all in the working list give true; three, or four with one not
		/// working, give false.
		/// </summary>
		public bool AreAddressCorresponding() => addedRelays.Count == 4 && addedRelays.Distinct().Count() == 4 && addedRelays.All(workingRelaysAdresses.Contains);
		public void CenterBackToAntenna() {
			if (rtsCam)
			{
				rtsCam.LookAt = Vector3.zero;
			}
		}
		public void DisplayAllPulse() => pulsesDisplayed = true;
		public void DoFinalConfiguration(bool _direct) => VarG.otherData.netHack_configDone = true;
		public void DoUnsetup() {
			VarG.otherData.netHack_configDone = false;
			pulsesDisplayed = false;
			addedRelays.Clear();
		}
		public void Show() => gameObject.SetActive(true);
		public void Hide() => gameObject.SetActive(false);
		public void ZoomOut() {
			if (rtsCam)
			{
				rtsCam.Distance = rtsCam.MaxDistance;
			}
		}
		public void LoadFromGameSave(GameCamData _cam, ProgramsFData _data) {
			randomSeed = _data.netHackSeed;
			// Regenerating from the saved seed rebuilds the working subset; a saved address list
			// then replaces the generated one, while the working list stays as generated.
			GenerateRelays();
			if (_data.netHackAllRelays != null)
			{
				allRelayAddresses = new List<string>(_data.netHackAllRelays);
			}
			// A missing saved array leaves the added list empty.
			addedRelays = new List<string>(_data.netHackAddedRelay ?? new string[0]);
			if (_cam != null && rtsCam) _cam.ApplyTo(rtsCam, rtCam);
		}
	}
}
