using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ReplikaFactoryDestructibleLink : MonoBehaviour
	{
		public bool destroyed;
		public ForceFieldState forceFieldState;

		public bool TryDestroyAction(Action _onShielded)
		{
			throw new NotImplementedException("ReplikaFactoryDestructibleLink.TryDestroyAction");
		}
	}
}
