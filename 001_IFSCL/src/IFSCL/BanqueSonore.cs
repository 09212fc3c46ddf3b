/*
 * Plays interface and menu sounds as one-shots on a single shared source and loops safe music on a
 * second source, fading it out with DOTween. Awake creates any missing data or source, so the
 * calls work on an object with none assigned. The windows' volume and pause-mute flag are static
 * values that this class only stores.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The sound bank of the scene: its clips (data), its audio sources and the sound calls.
	/// The windows' volume is the level of their mixer group, muted while the game is paused.
	/// </summary>
	public class BanqueSonore : Singleton<BanqueSonore>
	{
		public BanqueSonoreData data;
		public AudioSource sourceWholeGame;
		public AudioSource sourceMusic_Safe;

		static float fenetresVolume = 1f;
		static bool fenetresMutedByPause;
		readonly Dictionary<MusicTrack, AudioClip> musics = new Dictionary<MusicTrack, AudioClip>();

		void Awake()
		{
			if (data == null) data = new BanqueSonoreData();
			if (sourceWholeGame == null) sourceWholeGame = gameObject.AddComponent<AudioSource>();
			if (sourceMusic_Safe == null) sourceMusic_Safe = gameObject.AddComponent<AudioSource>();
		}

		/// <summary>
		/// All three one-shot calls share sourceWholeGame; the OS argument is not read.
		/// </summary>
		public static void PlayOneShot_Interface(AudioClip _clip, OSTarget _os = OSTarget.none) => Instance.sourceWholeGame.PlayOneShot(_clip);
		public static void PlayOneShot_Menu(AudioClip _clip) => Instance.sourceWholeGame.PlayOneShot(_clip);
		public static void PlayJingle(AudioClip _clip) => Instance.sourceWholeGame.PlayOneShot(_clip);

		public static void PlaySafeMusic(MusicTrack _track)
		{
			BanqueSonore bank = Instance;
			// Each track gets one clip, created on its first request and named after the track,
			// then reused.
			if (!bank.musics.TryGetValue(_track, out AudioClip clip)) bank.musics[_track] = clip = new AudioClip { name = _track.ToString() };
			// Killing the fade first drops its OnComplete stop, and resetting the volume to 1
			// undoes a partial fade.
			bank.sourceMusic_Safe.DOKill();
			bank.sourceMusic_Safe.volume = 1f;
			bank.sourceMusic_Safe.clip = clip;
			bank.sourceMusic_Safe.loop = true;
			bank.sourceMusic_Safe.Play();
		}

		public static void FadeOutMusic(MusicType _type, float _duration = 1f)
		{
			AudioSource source = Instance.sourceMusic_Safe;
			source.DOKill();
			source.DOFade(0f, _duration).OnComplete(() => source.Stop());
		}

		public static void FadeOutMusicGroup(MusicType _type, float _duration = 1f) => FadeOutMusic(_type, _duration);

		public static float GetFenetresVolume() => fenetresVolume;
		public static void MuteFenetres() => fenetresVolume = 0f;
		public static void RestoreFenetres(float _volume) => fenetresVolume = _volume;
		public static void MuteFenetresOverallViaPause(bool _onOff) => fenetresMutedByPause = _onOff;
	}
}
