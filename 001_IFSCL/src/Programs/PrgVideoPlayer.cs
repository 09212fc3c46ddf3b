/*
 * Plays video diary files through the shared VideoPlayer3D view. The static hooks send diary
 * entry, info-text and playback events to both this player and the video recorder. QueueFile plays
 * the file at once if the window is open; otherwise it stores the file in nextFile and executes
 * the window, and OnOpenStarted plays the stored file. The image stays hidden behind a fade until
 * opening finishes. Closing fades out, clears the queued file, stops playback and hides the 3D
 * view.
 */
using DG.Tweening;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.Save;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


namespace IFSCL.Programs {
	public sealed class PrgVideoPlayer : Generic_PrgVideo<FVideoPlayerPrefab>
	{

		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
		private static void RegisterProgramsBridge() {
			
			ProgramsBridge.videoOnEnterDiaryBoth = (_df) => { 
				ProgramsF.GetA_SC<PrgVideoPlayer>(false).OnEnterDiary(_df);
				ProgramsF.GetA_SC<PrgVideoRecorder>(false).OnEnterDiary(_df);
			};
			
			ProgramsBridge.videoRemoveInfoTextBoth = () => { 
				ProgramsF.GetA_SC<PrgVideoPlayer>(false).RemoveInfoText();
				ProgramsF.GetA_SC<PrgVideoRecorder>(false).RemoveInfoText();
			};
			
			ProgramsBridge.videoOnPlaybackActionConfirmedBoth = (_pv) => { 
				if (ProgramsF.GetAByOS<PrgVideoPlayer>(OSTarget.VirtualUnitSC).IsOpen())
					ProgramsF.GetAByOS<PrgVideoPlayer>(OSTarget.VirtualUnitSC).OnPlaybackActionConfirmed(_pv);
				if (ProgramsF.GetAByOS<PrgVideoRecorder>(OSTarget.VirtualUnitSC).IsOpen())
					ProgramsF.GetAByOS<PrgVideoRecorder>(OSTarget.VirtualUnitSC).OnPlaybackActionConfirmed(_pv);
			};
		
			

		}
		
		
		public int currentVideoZoomValue = 35;
	
		
		
	
		public override void OnGraphCreated()
		{
			if (graph == null) { Debug.LogError("graph is null"); return; }
			// The graph drives its animations through the Animator on the 3D player, not through
			// one of its own.
			graph.animator = AbstractWorld.VideoPlayer3D.Instance.GetComponent<Animator>();
			this.RemoveInfoText();
		}
		
		
		public override RawImage GetRawImage() {
			return graph.rawImage;
		}
		
		public override UiPlaybackControls GetPlaybackControls() {
			return graph.playbackControls;
		}
		
		
		public UnityEngine.GameObject cg;
		
		public void RemoveInfoText()
		{
			if (graph)
				graph.infoTXT.text = "";
		}


		private VideoDiaryFile nextFile;
		public void QueueFile(VideoDiaryFile _diaryFile)
		{
			// If the same file is already queued and IsOpen(true) is false, it returns without
			// executing the window again.
			if (this.nextFile == _diaryFile && !this.IsOpen(true)) {
				return;
			}
			Debug.Log("QueueDiaryFile");
			if (this.IsOpen())
			{
				// When the window is already open, the file plays at once and the window is
				// brought to the front.
				CallFile(_diaryFile);
				this.PushFront(false);
				return;
			}
			this.nextFile = _diaryFile;
			this.Execution(false);
			
			
		}

		
		
		public void CallPlayPauseDelayed()
		{
			this.graph.StartCoroutine(graph.PauseDelay());
		}


		public override void OnOpenCall()
		{
			// The fade starts fully set and the image stays disabled until OnOpenFinished fades it
			// out over 0.5 seconds and enables the image.
			graph.fade.SetTransparency(1f);
			this.graph.rawImage.enabled = false;
			AbstractWorld.VideoPlayer3D.Instance.SetVideoSource(DiarySource.IN_COMPUTER);
			AbstractWorld.VideoPlayer3D.Instance.Show(false);
		}


		public override void OnOpenStarted(bool direct)
		{ 
			if(this.nextFile != null)
				CallFile(this.nextFile);
		}


		public override void OnOpenFinished(bool direct)
		{ 
			// Any running fade tween is killed first, so an earlier close or open fade cannot
			// overlap this one.
			graph.fade.DOKill();
			graph.fade.DOFade(0f, 0.5f);
			this.graph.rawImage.enabled = true;
		}


		private void CallFile(VideoDiaryFile _diaryFile) {
			Debug.Log("CallVideo");
			AbstractWorld.VideoPlayer3D.Instance.PlayFile(_diaryFile);
		}

		
		
		public void OnEnterDiary(VideoDiaryFile _diaryFile)
		{
			// Outside play mode, diary events are ignored.
			if(!Application.isPlaying)
				return;
			
			// Cyphered entries show the "cryptedEntry" word in place of a name and date.
			if (_diaryFile.GetFileRef().cyphered)
			{
				graph.infoTXT.text = MSG.GetWord("cryptedEntry");
				return;
			}
			graph.infoTXT.text = "FRANZ - " + _diaryFile.GetDate();
		}
		
		
		
		public override void OnCloseStarted(bool direct = false)
		{ 
			this.graph.fade.DOKill();
			// The image is disabled only once the 0.1-second fade completes. Clearing nextFile
			// stops a later reopen from replaying the old file.
			this.graph.fade.DOFade(0f, 0.1f).OnComplete(delegate
			{
				this.graph.rawImage.enabled = false;
			});
			this.nextFile = null;
		}


		public override void OnCloseFinished()
		{
			this.graph.CallPlaybackAction(PlaybackActions.Stop);
			AbstractWorld.VideoPlayer3D.Instance.Hide(false);
		}

		public float GetPlaybackHead()
		{
			// The director's time is a double, so it is cast down to a float.
			return (float)AbstractWorld.VideoPlayer3D.Instance.playableDirector.time;
		}
	}
}
