/*
 * Runs the time-rewind sequence in three timed stages linked by tween callbacks. Call slows and
 * pauses the game, mutes the windows and fades a white filter in; its completion runs
 * OnWhiteScreen, which closes programs, rewinds abstract time by dayFragmentsRemoved units, resets
 * world state, notifies WhiteDelegate subscribers and fades the filter out through two local
 * callbacks. OnWhiteDisappearEnd restores volume and pause, starts the reuse cooldown and clears
 * whiteOn, the flag that marks the whole sequence as running. A 20 second Invoke check reports
 * when the white screen stays up.
 */
using UnityEngine;
using DG.Tweening;
using IFSCL.Database;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.Cutscenes;
using EvdevoTools;
using IFSCL.Save;


namespace IFSCL.Programs
{
public class FenlerenCore : MonoBehaviour
{
	public static FenlerenCore instance;
	
	/// <summary>
	/// Static so it survives between Call and OnWhiteScreen; holds the timeScale captured before
	/// the slowdown and is restored after the rewind.
	/// </summary>
	static float timeSpeedBeforeChange = 1f;
	
	[SerializeField]
	public TimeUnitDateManager time_TillReuse;
	public bool whiteOn;
	public bool isNeeded;
	/// <summary>
	/// Used as the number of time units removed, as the reset amount and as the cooldown length.
	/// </summary>
	public const int dayFragmentsRemoved = 6;
	/// <summary>
	/// Captured in Call before muting the windows and given back in OnWhiteDisappearEnd.
	/// </summary>
	float savedVolume = 1f;

	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
	static void RegisterProgramsBridge()
	{
		// The setter and IsInFadings delegates need an instance to exist; the last two return
		// false when there is none.
		ProgramsBridge.fenlerenSetIsNeeded        = (bool _v) => instance.isNeeded = _v;
		ProgramsBridge.fenlerenIsInFadings        = () => instance.IsInFadings();
		ProgramsBridge.fenlerenDisableTimeTillReuse = () => { if(instance) instance.time_TillReuse.DESACTIVER(); };

		ProgramsBridge.fenlerenWhiteDelegateSubscribeOnce = (System.Action _h) =>
		{
			// Removing before adding keeps a handler from being subscribed twice; wrappers around
			// the same Action compare equal, so the removal matches an earlier subscription.
			WhiteDelegate -= new OnWhiteDelegate(_h);
			WhiteDelegate += new OnWhiteDelegate(_h);
		};
		ProgramsBridge.fenlerenWhiteDelegateUnsubscribe = (System.Action _h) => WhiteDelegate -= new OnWhiteDelegate(_h);

		ProgramsBridge.fenlerenWhiteOn   = () => instance != null && instance.whiteOn;
		ProgramsBridge.fenlerenIsNeeded  = () => instance != null && instance.isNeeded;
	}

	public static event OnWhiteDelegate WhiteDelegate;
	public delegate void OnWhiteDelegate();
	
	void Awake()
	{
		instance = this;
		// Replaces any serialized value with a fresh cooldown manager on every Awake.
		time_TillReuse = new TimeUnitDateManager(RttpResponse.None);
	}
	
	public static bool IsWhiteOn()
	{
		if(instance == null) return false;
		return instance.whiteOn;
	}

	public void Call(RvColorType _color)
	{
		// When the NoRTTP story constant is on, the sequence does not start and nothing is
		// changed.
		if(StoryConstantList.GetREF(StoryConstantType.NoRTTP, null).IsOn())
		{
			return;
		}
	
		timeSpeedBeforeChange = Time.timeScale;
		
		// Only normal or slower speeds are slowed to 0.5; faster speeds keep their timeScale and
		// take the short fades below.
		if(Time.timeScale <= 1f) GameSpeedControl.AdjustSpeedFromCode(0.5f);
			
		VarG.modePause = true;
		
		ProgramsF.KillAllKeyboardFocus(KillKeyboardFocusOrigin.basic);
	
		
		// The filter starts as fully transparent white, so the tween below only raises its alpha.
		RealWorldCanvas.instance.rttpFilter.color = new Color(1f, 1f, 1f, 0f);
		RealWorldCanvas.instance.rttpFilter.gameObject.SetActive(true);
		
		CursorManager.Check();
		
		switch(_color)
		{
			case RvColorType.Rouge : Singleton<BanqueSonore>.Instance.sourceWholeGame.PlayOneShot(Singleton<BanqueSonore>.Instance.data.rttp); break;
			case RvColorType.Bleu : Singleton<BanqueSonore>.Instance.sourceWholeGame.PlayOneShot(Singleton<BanqueSonore>.Instance.data.rttp_blue); break;
			case RvColorType.Orange : Singleton<BanqueSonore>.Instance.sourceWholeGame.PlayOneShot(Singleton<BanqueSonore>.Instance.data.rttp_orange); break;
			default : Singleton<BanqueSonore>.Instance.sourceWholeGame.PlayOneShot(Singleton<BanqueSonore>.Instance.data.rttp); break;
		}
		
		savedVolume = BanqueSonore.GetFenetresVolume();
		BanqueSonore.MuteFenetres();
		
		whiteOn = true;
		
		FenlerenVFX.instance.OnFenlerenLaunched();
		RadialMenu.OnFenlerenWhiteScreenStarts();
		
		if(Time.timeScale > 1f)
		{
			// Independent update runs the fade in unscaled time, unaffected by the slowdown and
			// pause; above normal speed it reaches 0.3 alpha in 0.1 s, otherwise full white in 2
			// s.
			RealWorldCanvas.instance.rttpFilter.DOFade(0.3f, 0.1f).SetUpdate(isIndependentUpdate:true).OnComplete(() => OnWhiteScreen(_color));
		}
		else
		{
			RealWorldCanvas.instance.rttpFilter.DOFade(1f, 2f).SetUpdate(isIndependentUpdate:true).OnComplete(() => OnWhiteScreen(_color));
		}
		
		RealWorldCanvas.instance.tpsPointer.Check();
		RealWorldCanvas.instance.CheckFpsPointerVisibility();
	}

	public bool IsInFadings()
	{
		return whiteOn;
	}
	
	//le code qui sera appelé une fois l'écran passé en blanc
	public void OnWhiteScreen(RvColorType _color)
	{
		if(CutsceneManager.IsPlayingCutscene())
		{
			CutsceneManager.SkipOrEndCurrent(false, false, false);
		}
		
		// After a game over the sequence stops here, before the watchdog and any reset.
		if(GameEnd.gameOverCalled) return;
		
		// CancelInvoke drops every pending Invoke on this component, so only one 20 second check
		// is pending at a time; Invoke counts scaled time.
		CancelInvoke();
		Invoke("FailedWhiteScreenCheck", 20f);
		
		EndGameStats.localStats.timelineCreated++;
		isNeeded = false;

		Debug.Log("OnWhiteScreen_0");
		ProgramsF.CloseAll_FromFenleren();
		Debug.Log("OnWhiteScreen_1");
		// Completes and kills every running tween before speed is restored and time is rewound;
		// the fades below are created afterwards, so they survive.
		DOTween.KillAll(true);
		GameSpeedControl.AdjustSpeedFromCode(timeSpeedBeforeChange);
		Debug.Log("OnWhiteScreen_2");
		// Order matters: time is moved back first, then the reset uses the same unit count, then
		// rewindable states rewind to the already reduced date.
		TimeManager.ABSTRACT_TIME.RemoveTimeUnits(dayFragmentsRemoved);
		Debug.Log("OnWhiteScreen_3");
		RAZ.ByFenleren(dayFragmentsRemoved);
		Debug.Log("OnWhiteScreen_4");
		RewindableState.RewindAll(TimeManager.ABSTRACT_TIME.dateTime);
		Debug.Log("OnWhiteScreen_5");
		
		foreach(LyokoGuerrier _lg in LyokoGuerrier.listeLG)
		{
			_lg.WakeUp();
		}
		Camps.jeremie.DisableAllTowers(false);
		Camps.franz.DisableAllTowers(false);
		Camps.xana.ResetAttackTime(false, true);
		
		//This not work if the game speed is 0, but RTT happens only in real world, which always happen with an active speed
		FenlerenVFX.instance.OnFenlerenCompleted();
		
		Debug.Log("OnWhiteScreen_6");
		// Subscribers run after the world reset and before the filter fades out.
		WhiteDelegate?.Invoke();
		DebugLogList.LogFade("Fade IN rttpFilter");
		
		// When the same branch was taken in Call, the filter is already at this alpha, so this
		// tween only holds the white screen before the fade out.
		if(Time.timeScale > 1f)
		{
			RealWorldCanvas.instance.rttpFilter.DOFade(0.3f, 0.1f).SetUpdate(isIndependentUpdate:true).OnComplete(OnWhiteDisappearStart);
		}
		else
		{
			RealWorldCanvas.instance.rttpFilter.DOFade(1f, 2f).SetUpdate(isIndependentUpdate:true).OnComplete(OnWhiteDisappearStart);
		}

		void OnWhiteDisappearStart()
		{
			if(Singleton<MissionMusicAI>.Instance.IsSpecialMusicPlaying()) BanqueSonore.FadeOutMusic(MusicType.Special);
			
			ProgramsF.GetAByOS<PrgTerminal>(OSTarget.SuperCalculateur).Raz_FromRestart();
			
			DebugLogList.LogFade("Fade OUT rttpFilter");
			
			// Blue and orange always fade out over 2 s; other colours take 0.1 s above normal
			// speed and 1 s otherwise.
			switch(_color)
			{
				case RvColorType.Bleu : RealWorldCanvas.instance.rttpFilter.DOFade( 0, 2f).SetUpdate(isIndependentUpdate:true).OnComplete(OnWhiteDisappearEnd); break;
				case RvColorType.Orange : RealWorldCanvas.instance.rttpFilter.DOFade( 0, 2f).SetUpdate(isIndependentUpdate:true).OnComplete(OnWhiteDisappearEnd); break;
				default :
					if(Time.timeScale > 1f)
					{
						RealWorldCanvas.instance.rttpFilter.DOFade( 0, 0.1f).SetUpdate(isIndependentUpdate:true).OnComplete(OnWhiteDisappearEnd);
					}
					else
					{
						RealWorldCanvas.instance.rttpFilter.DOFade( 0, 1f).SetUpdate(isIndependentUpdate:true).OnComplete(OnWhiteDisappearEnd);
					}
					break;
			}
		}
		
		void OnWhiteDisappearEnd()
		{
			Debug.Log ("OnWhiteDisappearEnd-start");
			
			GestionnaireProcedures.fenleren.Terminer (true);

			BanqueSonore.RestoreFenetres(savedVolume);
			

			// The cooldown starts only once the white screen is gone, lasting dayFragmentsRemoved
			// units.
			time_TillReuse.Set(dayFragmentsRemoved, AgendaTimeMarkerType.fenlerenCooldown, "");
					
			VarG.modePause = false;
			
			RealWorldCanvas.instance.rttpFilter.gameObject.SetActive(false);
			
			// whiteOn is cleared only here, so IsInFadings and the watchdog see the sequence as
			// running until the fade out ends.
			whiteOn = false;
			RadialMenu.Check();
			
			RealWorldCanvas.instance.tpsPointer.Check();
			RealWorldCanvas.instance.CheckFpsPointerVisibility();
			
			// A running mission is stopped when its only alerts are classic or RTTP ones.
			if(MissionManager.started && MissionManager.HasAlertsOtherThanClassic_AndRttp() == false)
			{
				MissionManager.StopIt(false, false);
			}
			RealWorldStage.instance.isAntennaConnected = false;
			Popup.OnFenlerenWhiteScreenEnd();
			
			ProgramsF.GetA_SC<PrgFenleren>(false).energyProfile.GiveBackEnergy(true, true);
			ProgramsF.GetA_SC<PrgFenleren>(false).SetToColor(RvColorType.Vert, true, true);
			ProgramsF.GetA_SC<PrgFenleren>(false).CloseWin(false);
			ProgramsF.GetAByOS<PrgTerminal>(OSTarget.SuperCalculateur).Raz_FromRestart();
			
			// Every colour resets the program and terminal above; only green goes on to re-enable
			// the maze, reconnect the shell and clear LW.
			if(_color != RvColorType.Vert) return;
			
			//POST FENLEREN GREEN
			
			CursorManager.Check();
			
			if(VarG.carthageParam.GetMaze().GetStatus() == VirtualBuildStatus.Disabled) 
			{
				VarG.carthageParam.EnableMaze(true);
			}
			PrgVirtualShell.GetByMV(VarG.scLyoko, true).TryConnexion(false, false);
			LyokoGuideUtilities.KillAllLW_OnSectorDestruction();
			Debug.Log("OnWhiteDisappearEnd-end");
		}
	}
	
	/// <summary>
	/// Called 20 s after OnWhiteScreen; reports a critical message when whiteOn is still set.
	/// </summary>
	public void FailedWhiteScreenCheck()
	{
		if(whiteOn) MSG.AffCriticalInfo("RTTP white screen didn't disappeared on time", null);
		else Debug.Log("RTTP white screen disappeared properly");
	}
	
	public void PrintInfo()
	{
		Debug.Log("time_TillReuse.timeUnitDate: " + time_TillReuse.timeUnitDate);
		Debug.Log("time_TillReuse.rttpResponse: " + time_TillReuse.rttpResponse);
		Debug.Log("time_TillReuse.IsRUNNING(): " + time_TillReuse.IsRUNNING());
		Debug.Log("time_TillReuse.timeUnitDate.hasBeenSetOnce: " + time_TillReuse.timeUnitDate.hasBeenSetOnce);
	}
	
	/// <summary>
	/// A null save leaves the cooldown as it is; otherwise instance must already be set by Awake.
	/// </summary>
	public static void LoadFromGameSave(ProgramsFData data) 
	{
		if(data == null) return;
		instance.time_TillReuse.LoadFrom_Savegame(data.timeFenleren);
	}
	
	/// <summary>
	/// The static event outlives any instance, so a restart clears every subscriber here.
	/// </summary>
	public static void RAZ_FromRestart() 
	{
		WhiteDelegate = null;
	}
}
}
