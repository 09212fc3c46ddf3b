using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.Programs;
using IFSCL.RealWorld.Inventory;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// A desk of the scene: its OS, its programs and devices. The desks of the scene are listed
	/// in liste; the static members find a desk by OS, by type, by distance or by use.
	/// </summary>
	public class Pupitre : MonoBehaviour
	{
		public static List<Pupitre> liste = new List<Pupitre>();

		public PupitreInfos infos;
		public List<IProgram> programs = new List<IProgram>();
		public List<IProgramFRP> programsFRP = new List<IProgramFRP>();
		public IOSToolbar toolbar;
		public GameObject windowContainer;
		public GameObject fenetresTests;
		public FirstBootScreen firstBootScreen;
		public Lecteur fdPlayer;
		public Lecteur cdPlayer;
		public bool firewallBlock;
		public bool manualShutdownForbidden;
		public DesktopFolderAndFiles desktop;

		protected virtual void Awake()
		{
			liste.Add(this);
		}

		public static Pupitre GetByOS(OSTarget _os)
		{
			return liste.FirstOrDefault(p => p.infos.osTarget == _os);
		}

		public static Pupitre GetByType(PupitreType _type, bool _canBeNull = false) => throw new NotImplementedException("Pupitre.GetByType");
		public static Pupitre GetClosest() => throw new NotImplementedException("Pupitre.GetClosest");
		public static OSTarget GetClosestOs() => throw new NotImplementedException("Pupitre.GetClosestOs");
		public static Pupitre GetCurrentlyUsed() => throw new NotImplementedException("Pupitre.GetCurrentlyUsed");
		public static OSTarget GetCurrentlyUsedOS() => throw new NotImplementedException("Pupitre.GetCurrentlyUsedOS");
		public static bool IsThereBootingOrShuttingDown() => throw new NotImplementedException("Pupitre.IsThereBootingOrShuttingDown");
		public static bool IsUsingInterfaceCam(PupitreType _type = default) => throw new NotImplementedException("Pupitre.IsUsingInterfaceCam");

		public void AddProgram(IProgram _program)
		{
			programs.Add(_program);
		}

		public void AddProgram(IProgramFRP _program)
		{
			programsFRP.Add(_program);
		}

		public T GetProgram<T>(bool _canBeNull = false)
		{
			T program = programs.OfType<T>().FirstOrDefault();
			if (program == null && !_canBeNull) Debug.LogError(typeof(T).Name + " not found on " + infos.osTarget);
			return program;
		}

		public T[] GetProgramMultiple<T>()
		{
			return programs.OfType<T>().ToArray();
		}

		public IProgramFRP GetProgramFRP<T>(bool _canBeNull = false)
		{
			IProgramFRP program = programsFRP.FirstOrDefault(p => p.linkedProgram is T);
			if (program == null && !_canBeNull) Debug.LogError(typeof(T).Name + " remote not found on " + infos.osTarget);
			return program;
		}

		public IProgram GetProgramByName(ProgramConfigName _name) => throw new NotImplementedException("Pupitre.GetProgramByName");

		public bool CanHaveProgramOfType_AndInstalled<T>()
		{
			return programs.Any(p => p is T && p.installed);
		}

		public virtual void OnAllPrgCreated()
		{
		}

		public BootStatus GetStatus() => throw new NotImplementedException("Pupitre.GetStatus");
		public void SetStatus(BootStatus _status) => throw new NotImplementedException("Pupitre.SetStatus");
		public void Boot(bool instantly = false) => throw new NotImplementedException("Pupitre.Boot");
		public void Shutdown(bool _direct = false, bool _fromStory = false) => throw new NotImplementedException("Pupitre.Shutdown");
		public string GetLoginText() => throw new NotImplementedException("Pupitre.GetLoginText");
		public void SetLogin(CharacterBase _login) => throw new NotImplementedException("Pupitre.SetLogin");
		public void LogOut() => throw new NotImplementedException("Pupitre.LogOut");

		public void SetFirewallBlock(bool _block)
		{
			firewallBlock = _block;
		}
	}
}
