/*
 * Tracks where a guide stands in Carthage as a CarthagePos and moves it there. Proximity checks
 * compare world distances with TowerProfile.proximity and answer false or null outside the
 * Carthage sector. A com card button is mapped to an element by GetDestinationFromBtn, and
 * SetObjectiveFromCard then teleports the guide to it and sets the position; maze moves are
 * recorded only while the position is the maze. The guide field must be set before the proximity
 * or card methods run, since they use it directly.
 */
using System;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// A being in Carthage: where it is (cPos), the maze, the core, the tunnels and the
	/// interface.
	/// </summary>
	public class CarthageProfile
	{
		public CarthagePos cPos;
		public GameObject mazeTarget;
		public bool isRunningAway;

		internal LyokoGuide guide;
		internal MazeMoveAction lastMazeAction;

		public void SetPos(CarthagePos _pos)
		{
			cPos = _pos;
		}

		public bool IsAtSouthLevel()
		{
			return cPos == CarthagePos.onSouthLevel;
		}

		public bool HasMazeTarget()
		{
			return mazeTarget != null;
		}

		public bool HasInterfaceProximity()
		{
			return HasElementProximity(VarG.carthageParam.carthageInterface);
		}

		public bool HasElementProximity(CarthageElement _element, float _distance = 0f)
		{
			if (_element == null || guide.GetTerritoire() != VarG.carthage) return false;
			// A _distance of zero or less means the default range; with 5 the guide must be within
			// 5 units.
			return Vector3.Distance(_element.transform.position, guide.transform.position) <= (_distance > 0f ? _distance : TowerProfile.proximity);
		}

		public CarthageTunnelElement HasTunnelProximity()
		{
			if (guide.GetTerritoire() != VarG.carthage) return null;
			TerritoireCarthage _c = VarG.carthageParam;
			// Null tunnels are skipped and the nearest one in range wins; none in range gives
			// null.
			return new[] { _c.tunnelDesert, _c.tunnelMountain, _c.tunnelIce, _c.tunnelForest }
				.Where(_t => _t != null && Vector3.Distance(_t.transform.position, guide.transform.position) <= TowerProfile.proximity)
				.OrderBy(_t => Vector3.Distance(_t.transform.position, guide.transform.position)).FirstOrDefault();
		}

		/// <summary>
		/// Unset elements and actions without a case give null.
		/// </summary>
		public LyokoElement GetDestinationFromBtn(TypeButtonAction _buttonAction)
		{
			TerritoireCarthage _c = VarG.carthageParam;
			switch (_buttonAction)
			{
				case TypeButtonAction.getInArena: return _c.arena != null ? _c.arena.GetComponent<LyokoElement>() : null;
				case TypeButtonAction.getInBridge: return _c.domeBridge != null ? _c.domeBridge.GetComponent<LyokoElement>() : null;
				case TypeButtonAction.getInGarage: return _c.garageSkid != null ? _c.garageSkid.GetComponent<LyokoElement>() : null;
				case TypeButtonAction.goToCoreLyoko: return _c.coreElement;
				case TypeButtonAction.goToLycoreDown: return _c.coreDown;
				case TypeButtonAction.useCarthageInterface: return _c.carthageInterface;
				case TypeButtonAction.useTeleporterPole: return _c.southPole;
				case TypeButtonAction.useTeleporterDesert: return _c.tunnelDesert != null ? _c.tunnelDesert.GetComponent<LyokoElement>() : null;
				case TypeButtonAction.useTeleporterForest: return _c.tunnelForest != null ? _c.tunnelForest.GetComponent<LyokoElement>() : null;
				case TypeButtonAction.useTeleporterIce: return _c.tunnelIce != null ? _c.tunnelIce.GetComponent<LyokoElement>() : null;
				case TypeButtonAction.useTeleporterMountain: return _c.tunnelMountain != null ? _c.tunnelMountain.GetComponent<LyokoElement>() : null;
				default: return null;
			}
		}

		/// <summary>
		/// The com card sends the being to a place of Carthage; it gets there at once.
		/// </summary>
		public void SetObjectiveFromCard(TypeButtonAction _buttonAction)
		{
			LyokoElement _dest = GetDestinationFromBtn(_buttonAction);
			// Unknown or unset destination: position, objective and cPos stay as they were.
			if (_dest == null) return;
			guide.SetObjectif(_dest, false);
			// The guide is moved after the objective is set, so it arrives at once rather than
			// travelling.
			guide.transform.position = _dest.transform.position;
			switch (_buttonAction)
			{
				case TypeButtonAction.getInArena: cPos = CarthagePos.hall; break;
				case TypeButtonAction.getInBridge: cPos = CarthagePos.DOME_BRIDGE; break;
				case TypeButtonAction.getInGarage: cPos = CarthagePos.pods; break;
				case TypeButtonAction.goToCoreLyoko: cPos = CarthagePos.CORE_ROOM; break;
				case TypeButtonAction.goToLycoreDown: cPos = CarthagePos.CORE_ROOM; break;
				case TypeButtonAction.useTeleporterPole: cPos = CarthagePos.onSouthLevel; break;
				// The four tunnel teleporters and the interface leave the being on the surface.
				default: cPos = CarthagePos.surface; break;
			}
		}

		/// <summary>
		/// Returns the last action accepted by TryMazeMoveAction, not a computed one.
		/// </summary>
		public MazeMoveAction GetNextMazeAction()
		{
			return lastMazeAction;
		}

		public void TryMazeMoveAction(MazeMoveAction _mazeAction)
		{
			// Moves asked outside the maze are dropped without changing the last action.
			if (cPos != CarthagePos.maze) return;
			lastMazeAction = _mazeAction;
			// The stage instance may be absent; the arrow is then not turned.
			AbstractWorldStage.instance?.SetMazeArrowRotation(_mazeAction);
		}

		public void GetIn_Maze(bool _direct)
		{
			cPos = CarthagePos.maze;
		}

		public void EnterCore(bool _direct)
		{
			cPos = CarthagePos.CORE_ROOM;
		}

		public void EnterCoreTeleporter()
		{
			cPos = CarthagePos.inTeleporter;
		}

		public void SortirCore()
		{
			cPos = CarthagePos.hall;
		}
	}
}
