using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A hub of the digital sea, a stop on the routes between supercomputers.
	/// </summary>
	public class SupercalculateurHub
	{
		/// <summary>The hubs of the world, as the scene set-up lists them.</summary>
		internal static readonly List<SupercalculateurHub> hubs = new List<SupercalculateurHub>();

		public int identifier;
		public string cryptocode;
		public Vector3 coordinatesVmap;
		public SMapHub cached_SmapObject;

		internal bool discovered;

		internal static IEnumerable<SupercalculateurHub> All => hubs;

		public static SupercalculateurHub GetByIdentifier(int identifier)
		{
			return hubs.FirstOrDefault(hub => hub.identifier == identifier);
		}

		public static int GetTotalDiscovered()
		{
			return hubs.Count(hub => hub.IsDiscovered());
		}

		public bool IsDiscovered()
		{
			return discovered;
		}
	}
}
