using UnityEngine;

namespace IFSCL.Programs
{
	public class LegendFactoryElementBloc : MonoBehaviour
	{
	}
}
