using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.Programs;
using IFSCL.RealWorld.Inventory;
using IFSCL.UI;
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

		/// <summary>
		/// While the scene builds the programs' windows the desk is booting, so no window opens;
		/// once they all exist it is off until booted.
		/// </summary>
		BootStatus status = BootStatus.Booting;
		CharacterBase login = CharacterBase.none;
		OsStartupBar startUpBarInstance;

		protected virtual void Awake()
		{
			liste.Add(this);
		}

		protected virtual void OnDestroy()
		{
			liste.Remove(this);
			if (currentlyUsed == this) currentlyUsed = null;
			if (closest == this) closest = null;
		}

		public static Pupitre GetByOS(OSTarget _os)
		{
			return liste.FirstOrDefault(p => p.infos.osTarget == _os);
		}

		static Pupitre currentlyUsed;
		static Pupitre closest;

		public static Pupitre GetByType(PupitreType _type, bool _canBeNull = false)
		{
			Pupitre pupitre = GetByOS(GetOsOfType(_type));
			if (pupitre == null && !_canBeNull) Debug.LogError("no pupitre of type " + _type);
			return pupitre;
		}

		static OSTarget GetOsOfType(PupitreType _type)
		{
			switch (_type)
			{
				case PupitreType.MainPC: return OSTarget.MainPC_1;
				case PupitreType.Mac: return OSTarget.Mac;
				case PupitreType.Pupitre3: return OSTarget.LP;
				default: return OSTarget.SC;
			}
		}

		public static Pupitre GetClosest()
		{
			return closest;
		}

		public static OSTarget GetClosestOs()
		{
			return closest != null ? closest.infos.osTarget : OSTarget.none;
		}

		public static Pupitre GetCurrentlyUsed()
		{
			return currentlyUsed;
		}

		public static OSTarget GetCurrentlyUsedOS()
		{
			return currentlyUsed != null ? currentlyUsed.infos.osTarget : OSTarget.none;
		}

		/// <summary>
		/// The player sits at _pupitre (its interface camera is in use), or leaves the desk with
		/// null; the desk used is also the closest one.
		/// </summary>
		public static void SetCurrentlyUsed(Pupitre _pupitre)
		{
			currentlyUsed = _pupitre;
			if (_pupitre != null) SetClosest(_pupitre);
		}

		/// <summary>
		/// The desk nearest the player changed: the remote windows move to it and the window
		/// sounds follow it.
		/// </summary>
		public static void SetClosest(Pupitre _pupitre)
		{
			if (closest == _pupitre) return;
			closest = _pupitre;
			if (_pupitre != null) ProgramsBridge.onClosestChangedMoveFenetres?.Invoke(_pupitre);
			ProgramsBridge.fenetreUpdateAllSoundMuting?.Invoke();
		}

		public static bool IsThereBootingOrShuttingDown()
		{
			return liste.Any(p => p != null && (p.status == BootStatus.Booting || p.status == BootStatus.reboot));
		}

		public static bool IsUsingInterfaceCam(PupitreType _type = default)
		{
			return currentlyUsed != null && currentlyUsed == GetByType(_type, true);
		}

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

		public IProgram GetProgramByName(ProgramConfigName _name)
		{
			return programs.OfType<ProgramsF>().FirstOrDefault(p => p.GetFenetreConfig() == _name);
		}

		public bool CanHaveProgramOfType_AndInstalled<T>()
		{
			return programs.Any(p => p is T && p.installed);
		}

		/// <summary>
		/// Every window exists: the programs this desk holds from the start are installed.
		/// </summary>
		public virtual void OnAllPrgCreated()
		{
			foreach (ProgramsF program in programs.OfType<ProgramsF>())
			{
				ProgramConfigREF pref = ProgramConfigREF.GetByEnum(program.GetFenetreConfig());
				if (pref != null && pref.installedByDefault && program.CanInstallManually()) program.Install(true);
			}

			SetStatus(BootStatus.Off);
		}

		public BootStatus GetStatus()
		{
			return status;
		}

		public void SetStatus(BootStatus _status)
		{
			status = _status;
			foreach (ProgramsF program in programs.OfType<ProgramsF>()) program.OnPupitreStatusChanged();
		}

		/// <summary>
		/// Instantly: the desk is on at once. Else the start-up bar runs (its object deactivates
		/// when it ends) with the start-up sound, then the desk is on. Then the login is checked
		/// and the terminal opens.
		/// </summary>
		public void Boot(bool instantly = false)
		{
			if (status == BootStatus.On) return;
			if (instantly)
			{
				SetStatus(BootStatus.On);
				OnBootEnded(true);
				return;
			}

			SetStatus(BootStatus.Booting);
			if (infos.startUpBar != null) startUpBarInstance = Instantiate(infos.startUpBar, transform);
			BanqueSonore.PlayOneShot_Interface(infos.startUpSound, infos.osTarget);
			StartCoroutine(WaitBootEnd());
		}

		System.Collections.IEnumerator WaitBootEnd()
		{
			while (startUpBarInstance != null && startUpBarInstance.gameObject.activeSelf) yield return null;
			if (startUpBarInstance != null) Destroy(startUpBarInstance.gameObject);
			SetStatus(BootStatus.On);
			OnBootEnded(false);
		}

		void OnBootEnded(bool _direct)
		{
			if (firstBootScreen != null) firstBootScreen.CheckLogin(_direct);
			GetProgram<PrgTerminal>(true)?.Execution(false, _direct);
			ProgramsBridge.lyokoConnectOnBootUpSequenceFinished?.Invoke(infos.osTarget);
		}

		/// <summary>
		/// Closes every window of the desk and turns it off; a desk whose manual shutdown is
		/// forbidden stays on unless the story asks.
		/// </summary>
		public void Shutdown(bool _direct = false, bool _fromStory = false)
		{
			if (status == BootStatus.Off) return;
			if (manualShutdownForbidden && !_fromStory)
			{
				BubbleThoughtManager.Call(BubbleT.cannotCloseYet);
				return;
			}

			StopAllCoroutines();
			if (startUpBarInstance != null) Destroy(startUpBarInstance.gameObject);
			ProgramsBridge.closeAllWindowsByShutdown(infos.osTarget);
			SetStatus(BootStatus.Off);
		}

		public string GetLoginText()
		{
			return login == CharacterBase.none ? "" : MSG.GetCharacter(login.ToString().ToLower());
		}

		public void SetLogin(CharacterBase _login)
		{
			login = _login;
			if (status == BootStatus.On && firstBootScreen != null) firstBootScreen.CheckLogin(false);
			ProgramsBridge.terminalOnLoginChangedIfInstalled?.Invoke(infos.osTarget);
		}

		public void LogOut()
		{
			SetLogin(CharacterBase.none);
		}

		public void SetFirewallBlock(bool _block)
		{
			firewallBlock = _block;
		}
	}
}
