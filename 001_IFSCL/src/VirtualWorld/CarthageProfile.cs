using System;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public class CarthageProfile
	{
		public CarthagePos cPos;
		public GameObject mazeTarget;
		public bool isRunningAway;

		public void SetPos(CarthagePos _pos)
		{
			throw new NotImplementedException("CarthageProfile.SetPos");
		}

		public bool IsAtSouthLevel()
		{
			throw new NotImplementedException("CarthageProfile.IsAtSouthLevel");
		}

		public bool HasMazeTarget()
		{
			throw new NotImplementedException("CarthageProfile.HasMazeTarget");
		}

		public bool HasInterfaceProximity()
		{
			throw new NotImplementedException("CarthageProfile.HasInterfaceProximity");
		}

		public bool HasElementProximity(CarthageElement _element, float _distance = 0f)
		{
			throw new NotImplementedException("CarthageProfile.HasElementProximity");
		}

		public CarthageTunnelElement HasTunnelProximity()
		{
			throw new NotImplementedException("CarthageProfile.HasTunnelProximity");
		}

		public LyokoElement GetDestinationFromBtn(TypeButtonAction _buttonAction)
		{
			throw new NotImplementedException("CarthageProfile.GetDestinationFromBtn");
		}

		public void SetObjectiveFromCard(TypeButtonAction _buttonAction)
		{
			throw new NotImplementedException("CarthageProfile.SetObjectiveFromCard");
		}

		public MazeMoveAction GetNextMazeAction()
		{
			throw new NotImplementedException("CarthageProfile.GetNextMazeAction");
		}

		public void TryMazeMoveAction(MazeMoveAction _mazeAction)
		{
			throw new NotImplementedException("CarthageProfile.TryMazeMoveAction");
		}

		public void GetIn_Maze(bool _direct)
		{
			throw new NotImplementedException("CarthageProfile.GetIn_Maze");
		}

		public void EnterCore(bool _direct)
		{
			throw new NotImplementedException("CarthageProfile.EnterCore");
		}

		public void EnterCoreTeleporter()
		{
			throw new NotImplementedException("CarthageProfile.EnterCoreTeleporter");
		}

		public void SortirCore()
		{
			throw new NotImplementedException("CarthageProfile.SortirCore");
		}
	}
}
