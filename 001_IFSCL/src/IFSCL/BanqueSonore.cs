using System;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The sound bank of the scene: its clips (data), its audio sources and the sound calls.
	/// </summary>
	public class BanqueSonore : Singleton<BanqueSonore>
	{
		public BanqueSonoreData data;
		public AudioSource sourceWholeGame;
		public AudioSource sourceMusic_Safe;

		public static void PlayOneShot_Interface(AudioClip _clip, OSTarget _os = OSTarget.none) => throw new NotImplementedException("BanqueSonore.PlayOneShot_Interface");
		public static void PlayOneShot_Menu(AudioClip _clip) => throw new NotImplementedException("BanqueSonore.PlayOneShot_Menu");
		public static void PlayJingle(AudioClip _clip) => throw new NotImplementedException("BanqueSonore.PlayJingle");
		public static void PlaySafeMusic(MusicTrack _track) => throw new NotImplementedException("BanqueSonore.PlaySafeMusic");
		public static void FadeOutMusic(MusicType _type, float _duration = 1f) => throw new NotImplementedException("BanqueSonore.FadeOutMusic");
		public static void FadeOutMusicGroup(MusicType _type, float _duration = 1f) => throw new NotImplementedException("BanqueSonore.FadeOutMusicGroup");
		public static float GetFenetresVolume() => throw new NotImplementedException("BanqueSonore.GetFenetresVolume");
		public static void MuteFenetres() => throw new NotImplementedException("BanqueSonore.MuteFenetres");
		public static void RestoreFenetres(float _volume) => throw new NotImplementedException("BanqueSonore.RestoreFenetres");
		public static void MuteFenetresOverallViaPause(bool _onOff) => throw new NotImplementedException("BanqueSonore.MuteFenetresOverallViaPause");
	}
}
