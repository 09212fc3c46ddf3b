using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public class VirtualBuild : MonoBehaviour
	{
		public static List<VirtualBuild> buildsCalled = new List<VirtualBuild>();
		public static List<VirtualBuild> buildsCalled_Save = new List<VirtualBuild>();

		public string nom;
		public string buildCode;
		public string submittedBuildCode;
		public Vector2Int buildBipolarCrd;
		public Vector2Int submittedBuildBipolarCrd;
		public int submittedEnergy;
		public VirtualBuildValue overallValue;
		public TimeUnitDateManager time_BuildEnds;
		public BuildProtocols buildProtocols;
		public Action DestroyedDelegate;
		public List<CharacterBase> utilisateurListe = new List<CharacterBase>();
		public int energyAllocation;
		VirtualBuildStatus status;

		public static VirtualBuild GetBuildableByName(string _name)
		{
			throw new NotImplementedException("VirtualBuild.GetBuildableByName");
		}

		public static bool NeedLyokoWindow()
		{
			throw new NotImplementedException("VirtualBuild.NeedLyokoWindow");
		}

		public static bool NeedSkidWindow()
		{
			return buildsCalled.Any(_vb => _vb.GetType() == typeof(Skid.Skidbladnir));
		}

		public static bool NeedNavskidWindow()
		{
			return buildsCalled.Any(_vb => _vb.GetType() == typeof(Skid.Navskid));
		}

		public static bool AreAllBuildFinished()
		{
			throw new NotImplementedException("VirtualBuild.AreAllBuildFinished");
		}

		public static void SetupReadyTimes()
		{
			throw new NotImplementedException("VirtualBuild.SetupReadyTimes");
		}

		public static void RAZ_AllVb(bool _full)
		{
			throw new NotImplementedException("VirtualBuild.RAZ_AllVb");
		}

		public string GetNom()
		{
			return nom;
		}

		public string GetTranslatedName()
		{
			throw new NotImplementedException("VirtualBuild.GetTranslatedName");
		}

		public VirtualBuildStatus GetStatus()
		{
			return status;
		}

		public void SetStatus(VirtualBuildStatus _status)
		{
			status = _status;
		}

		public void AddToBuildList()
		{
			throw new NotImplementedException("VirtualBuild.AddToBuildList");
		}

		public void SaveSubmits()
		{
			throw new NotImplementedException("VirtualBuild.SaveSubmits");
		}

		public void RestoreSubmits()
		{
			throw new NotImplementedException("VirtualBuild.RestoreSubmits");
		}
	}
}
