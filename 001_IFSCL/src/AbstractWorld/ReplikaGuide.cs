using System;
using System.Collections.Generic;
using UnityEngine;
using IFSCL.Programs;
using IFSCL.VirtualWorld;

namespace IFSCL.AbstractWorld
{
	public class ReplikaGuide : ReplikaFactoryElement
	{
		public static List<ReplikaGuide> liste = new List<ReplikaGuide>();
		public static ReplikaGuide groupLeader;
		public Camp camp;
		public LgTypes lgType;
		public LyokoGuerrier lw;
		public ReplikaFactoryElement objectif;
		public ReplikaFactoryRoom currentRoom;
		public RvoController rvoController;
		public CountdownUnit CU_Translation;
		public int tep;
		public int xanaTowerOriginUnivID;
		public LyokoGuide lg;
		public List<ReplikaFactoryElement> listeEntitiesProx;
		public SpriteRenderer planSprite;

		public static ReplikaGuide GetByLGuide(LyokoGuide _guide)
		{
			throw new NotImplementedException("ReplikaGuide.GetByLGuide");
		}

		public Territoire GetCurrentFactory()
		{
			throw new NotImplementedException("ReplikaGuide.GetCurrentFactory");
		}

		public void SetObjectif(LyokoElement _objectif)
		{
			throw new NotImplementedException("ReplikaGuide.SetObjectif");
		}

		public void SetAsLeaderOrFollower()
		{
			throw new NotImplementedException("ReplikaGuide.SetAsLeaderOrFollower");
		}

		public void SetAsLeaderOrFollower(bool _b0)
		{
			throw new NotImplementedException("ReplikaGuide.SetAsLeaderOrFollower");
		}

		public void TakeStairsOrElevator(ReplikaFactoryElement _destination)
		{
			throw new NotImplementedException("ReplikaGuide.TakeStairsOrElevator");
		}

		public void OperateTEP(int _cost)
		{
			throw new NotImplementedException("ReplikaGuide.OperateTEP");
		}

		public bool IsInLockedRoom()
		{
			throw new NotImplementedException("ReplikaGuide.IsInLockedRoom");
		}

		public void AddCountdownTime(float _seconds)
		{
			throw new NotImplementedException("ReplikaGuide.AddCountdownTime");
		}
	}
}
