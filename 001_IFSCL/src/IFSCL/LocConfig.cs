using System;
using System.Collections.Generic;

namespace IFSCL
{
	/// <summary>
	/// The configuration of one location: the scene that holds it.
	/// </summary>
	public class LocConfig
	{
		static readonly Dictionary<LocationProperty, LocConfig> configs = new Dictionary<LocationProperty, LocConfig>
		{
			{ LocationProperty.Ch00_AJD3, new LocConfig { sceneLink = AdditiveWorld.Ch00_ESCAPE } },
		};

		public AdditiveWorld sceneLink;

		public static LocConfig Get(LocationProperty location)
		{
			return configs[location];
		}
	}
}
