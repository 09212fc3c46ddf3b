using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class LegendFactoryElementBloc : MonoBehaviour
	{
		public void SetValues(ElementTypes elementType)
		{
			throw new NotImplementedException("LegendFactoryElementBloc.SetValues");
		}
	}
}
