using System;

namespace IFSCL
{
	/// <summary>
	/// The configuration of one location: the scene that holds it.
	/// </summary>
	public class LocConfig
	{
		public AdditiveWorld sceneLink;

		public static LocConfig Get(LocationProperty location)
		{
			throw new NotImplementedException("LocConfig.Get");
		}
	}
}
