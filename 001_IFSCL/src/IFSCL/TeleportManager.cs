using System;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// Moves the player to a location or next to an object, with a sound and a fade.
	/// </summary>
	public static class TeleportManager
	{
		public static void RequestTeleport(LocationProperty _location, TeleportSound _sound, FadeType _fade, string _spawnPoint = "") => throw new NotImplementedException("TeleportManager.RequestTeleport");
		public static void TeleportToObject(GameObject _target, FadeType _fade = FadeType.None) => throw new NotImplementedException("TeleportManager.TeleportToObject");
	}
}
