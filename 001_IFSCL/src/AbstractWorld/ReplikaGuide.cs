using System;
using System.Collections.Generic;
using UnityEngine;
using IFSCL.Programs;
using IFSCL.VirtualWorld;

namespace IFSCL.AbstractWorld
{
	/// <summary>
	/// A being translated into a replika's factory: the room and floor it is in, its objective,
	/// its points (TEP), and the group it leads or follows.
	/// </summary>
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
		public int xanaTowerOriginUnivID = -1;
		public LyokoGuide lg;
		public List<ReplikaFactoryElement> listeEntitiesProx;
		public SpriteRenderer planSprite;

		public static ReplikaGuide GetByLGuide(LyokoGuide _guide)
		{
			return _guide == null ? null : liste.Find(_r => _r != null && _r.lg == _guide);
		}

		public Territoire GetCurrentFactory()
		{
			return lg != null ? lg.GetTerritoire() : VarG.replikaParam;
		}

		/// <summary>
		/// Goes to the element: it gets there at once, into its room and floor.
		/// </summary>
		public void SetObjectif(LyokoElement _objectif)
		{
			objectif = _objectif as ReplikaFactoryElement;
			if (_objectif == null) return;
			transform.position = _objectif.transform.position;
			if (objectif != null) factoryLevel = objectif.factoryLevel;
			currentRoom = _objectif.GetComponentInParent<ReplikaFactoryRoom>();
		}

		public void SetAsLeaderOrFollower()
		{
			SetAsLeaderOrFollower(groupLeader != this);
		}

		public void SetAsLeaderOrFollower(bool _leader)
		{
			if (_leader) groupLeader = this;
			else if (groupLeader == this) groupLeader = null;
			ProgramsBridge.replikaFactoryMapCallToActionOnLeaderStateChanged?.Invoke();
		}

		public void TakeStairsOrElevator(ReplikaFactoryElement _destination)
		{
			if (_destination == null) return;
			SetObjectif(_destination);
			if (groupLeader == this)
			{
				ProgramsBridge.replikaFactoryMapOnGroupLeaderLevelChanged?.Invoke();
				ProgramsBridge.replikaFactoryPlanOnGroupLeaderLevelChanged?.Invoke();
			}
		}

		public void OperateTEP(int _cost)
		{
			tep = Math.Max(0, tep + _cost);
			ProgramsBridge.replikaFactoryMapOnTEPchanged?.Invoke();
		}

		public bool IsInLockedRoom()
		{
			return currentRoom != null && currentRoom.door != null && currentRoom.door.IsLocked();
		}

		public void AddCountdownTime(float _seconds)
		{
			CU_Translation?.AfterManualDecrement(-_seconds);
		}
	}
}
