using System;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// The conditions a build must meet to go on the builder's list.
	/// </summary>
	public class BuildProtocols
	{
		internal VirtualBuild build;

		/// <summary>
		/// "" when the build may be added, else the reason it may not.
		/// </summary>
		public string DoesPass()
		{
			string _name = build.GetTranslatedName();
			if (build is Territoire _t)
			{
				if (_t.IsCreated()) return _name + VarG.twoPoints + MSG.GetWord("territoireDejaCree");
				if (_t != VarG.carthage && !VarG.carthage.IsCreated() && !VirtualBuild.buildsCalled.Contains(VarG.carthage))
					return _name + VarG.twoPoints + MSG.GetWord("carthageNeeded");
				return "";
			}
			if (build is Skid.Skidbladnir _skid)
			{
				if (_skid.IsMater()) return _name + VarG.twoPoints + MSG.GetWord("dejaMater");
				return "";
			}
			if (build is Skid.Navskid _navskid)
			{
				if (_navskid.IsMater()) return _name + VarG.twoPoints + MSG.GetWord("dejaMater");
				if (VarG.skidbladnir == null || !VarG.skidbladnir.IsMater() && !VirtualBuild.buildsCalled.Contains(VarG.skidbladnir)) return _name + VarG.twoPoints + MSG.GetWord("indispo");
				return "";
			}
			if (build.GetStatus() == VirtualBuildStatus.b_isDone) return _name + VarG.twoPoints + MSG.GetWord("alreadyCompiled");
			if (!VarG.carthage.IsCreated() && !VirtualBuild.buildsCalled.Contains(VarG.carthage))
				return _name + VarG.twoPoints + MSG.GetWord("carthageNeeded");
			return "";
		}
	}
}
