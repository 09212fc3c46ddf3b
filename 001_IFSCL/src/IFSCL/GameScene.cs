using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IFSCL.Programs;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The game scene's root manager: its start creates every program window, then the frame
	/// loop ticks the programs' timers and hands the keys to the focused window.
	/// </summary>
	public class GameScene : MonoBehaviour
	{
		public static GameScene Instance;
		public static bool initEnd;
		public static VirtData gVirtData = new VirtData();
		public static GameObject combatScenesContainer;
		public static RenderTexture[] targetTextureBattleCARDSCam;

		public GameObject vmapDbgTarget;
		public GameObject combatScenes;
		public RenderTexture[] battleCardsCamTextures;

		IProgramTimers[] loopCacheSC;
		IProgramTimers[] loopCacheFastSC;

		void Awake()
		{
			Instance = this;
			initEnd = false;
			combatScenesContainer = combatScenes;
			targetTextureBattleCARDSCam = battleCardsCamTextures;
		}

		IEnumerator Start()
		{
			ProgramsBridge.programsCreateAll();
			while (!ProgramsBridge.allCreated)
			{
				yield return null;
			}

			ProgramsBridge.programsCallPostInit();
			ProgramsBridge.transferBarInitialisation();
			foreach (LyokoGuerrier lg in LyokoGuerrier.listeLG)
			{
				lg.phoneGuide = ProgramsBridge.createPhoneGuide(lg.character.ToString(), lg);
			}
			loopCacheSC = ProgramsBridge.gameSceneLoopCacheSC();
			// Only the programs with their own fast timers are ticked fast.
			loopCacheFastSC = loopCacheSC.Where(p => p.GetType().GetMethod(nameof(IProgramTimers.UpdateTimersFast)).DeclaringType != typeof(ProgramsF)).ToArray();
			initEnd = true;
		}

		void Update()
		{
			if (!initEnd)
			{
				return;
			}

			foreach (IProgramTimers program in loopCacheSC)
			{
				program.UpdateTimers();
			}

			foreach (IProgramTimers program in loopCacheFastSC)
			{
				program.UpdateTimersFast();
			}

			ProgramsBridge.terminalUpdateTimersAllOs();
			ProgramsBridge.telephoneUpdateTimersAll();
			ProgramsBridge.telephoneUpdateTimersFastAll();
			ProgramsBridge.devicePlayerUpdateTimersFastAll();
			ProgramsBridge.diffVirtUpdateTimersFast();
			ProgramsBridge.vehicleCompilerUpdateTimersSC();
			ProgramsBridge.megascanUpdateTimersSC();
			ProgramsBridge.carthageCoreStatusUpdateTimersSC();
			ProgramsBridge.combatUpdateTimersVisible();
			ProgramsBridge.phoneGuideUpdateAllTimers();
			ProgramsBridge.programsRebootReOpenUpdate();

			// Escape hides the help panel, as its help word typed again does.
			if (ReadmeOverlay.isDisplayed && Input.GetKeyDown(KeyCode.Escape))
			{
				ReadmeOverlay.isDisplayed = false;
			}

			ProgramsF focused = FenetreFocusManager.GetCurrent();
			if (focused != null)
			{
				focused.KeepKeyboardFocus();
				focused.DoKeyboardShortcuts();
			}
		}

		void OnDestroy()
		{
			initEnd = false;
		}
	}
}
