using System;
using System.Collections.Generic;
using System.Linq;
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

		/// <summary>
		/// The warrior translated into the factory, on the player's side: he arrives in the
		/// factory's translation room.
		/// </summary>
		public static ReplikaGuide Create(LyokoGuerrier _lw)
		{
			ReplikaGuide _r = new GameObject("ReplikaGuide_" + _lw.character).AddComponent<ReplikaGuide>();
			_r.nom = _lw.character.ToString();
			_r.nomTraduit = _lw.nomTraduit;
			_r.camp = Camp.ReplikaFriend;
			_r.lgType = LgTypes.RepliKa;
			_r.lw = _lw;
			_r.lg = _lw.GetGuide(true);
			_r.rvoController = new RvoController { locked = true };
			_r.listeEntitiesProx = new List<ReplikaFactoryElement>();
			_r.planSprite = _r.gameObject.AddComponent<SpriteRenderer>();
			liste.Add(_r);
			if (ReplikaFactoryAsset.instance != null) _r.SetObjectif(ReplikaFactoryAsset.instance.GetElementByType(ElementTypes.ReplikaFactoryTranslationRoom, -99));
			return _r;
		}

		/// <summary>
		/// The warrior leaves the factory (detranslated): he no longer leads, and the call to
		/// action is told.
		/// </summary>
		public void Remove()
		{
			if (groupLeader == this) SetAsLeaderOrFollower(false);
			liste.Remove(this);
			Destroy(gameObject);
			ProgramsBridge.replikaFactoryMapCallToActionOnDetranslation?.Invoke(lw.character);
		}

		public static ReplikaGuide GetByLGuide(LyokoGuide _guide)
		{
			return _guide == null ? null : liste.Find(_r => _r != null && _r.lg == _guide);
		}

		public Territoire GetCurrentFactory()
		{
			return lg != null ? lg.GetTerritoire() : VarG.replikaParam;
		}

		/// <summary>
		/// Goes to the element: it gets there at once, into its room and floor, and stands by it
		/// (the elements left behind are out of its reach; the leader's call to action shows the
		/// one reached).
		/// </summary>
		public void SetObjectif(LyokoElement _objectif)
		{
			objectif = _objectif as ReplikaFactoryElement;
			if (_objectif == null) return;
			transform.position = _objectif.transform.position;
			if (objectif != null) factoryLevel = objectif.factoryLevel;
			currentRoom = _objectif.GetComponentInParent<ReplikaFactoryRoom>();
			foreach (ReplikaFactoryElement _left in listeEntitiesProx.Where(_e => _e != objectif).ToList())
			{
				listeEntitiesProx.Remove(_left);
				ProgramsBridge.replikaFactoryMapOnLwExitProximityFromElement?.Invoke(_left);
			}
			if (objectif != null && !listeEntitiesProx.Contains(objectif)) listeEntitiesProx.Add(objectif);
			if (groupLeader == this) ProgramsBridge.replikaFactoryMapCallToActionTryRecall?.Invoke();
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
