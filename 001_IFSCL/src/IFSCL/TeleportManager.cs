using System;
using UnityEngine;
using IFSCL.RealWorld;

namespace IFSCL
{
	/// <summary>
	/// Moves the player to a location or next to an object, with a sound and a fade.
	/// </summary>
	public static class TeleportManager
	{
		/// <summary>
		/// The player goes to the location, at the spawn point named when there is one.
		/// </summary>
		public static void RequestTeleport(LocationProperty _location, TeleportSound _sound, FadeType _fade, string _spawnPoint = "")
		{
			RealPlayer.instance.TeleportTo(_location, _fade);
			GameObject spawn = string.IsNullOrEmpty(_spawnPoint) ? null : GameObject.Find(_spawnPoint);
			if (spawn != null)
				RealPlayer.instance.transform.position = spawn.transform.position;
		}

		public static void TeleportToObject(GameObject _target, FadeType _fade = FadeType.None)
		{
			RealPlayer.instance.transform.position = _target.transform.position;
		}
	}
}
