using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class PrgCarthageSensors : ProgramsF<FContentPrefab>
	{
		public void LockCamControl(bool _lock)
		{
			throw new NotImplementedException("PrgCarthageSensors.LockCamControl");
		}

		public bool TryDisplayMapCursor(RectTransform _dragBorders)
		{
			throw new NotImplementedException("PrgCarthageSensors.TryDisplayMapCursor");
		}
	}
}
