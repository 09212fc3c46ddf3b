using System;

namespace IFSCL.VirtualWorld
{
	public class CocoonProfile
	{
		public bool HasProximity()
		{
			throw new NotImplementedException("CocoonProfile.HasProximity");
		}

		public void DoCreate()
		{
			throw new NotImplementedException("CocoonProfile.DoCreate");
		}

		public void GetInside(bool _direct)
		{
			throw new NotImplementedException("CocoonProfile.GetInside");
		}

		public void GetOutside()
		{
			throw new NotImplementedException("CocoonProfile.GetOutside");
		}
	}
}
