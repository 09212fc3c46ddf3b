using UnityEngine;

namespace IFSCL.Programs
{
	public class OsStartupBar : MonoBehaviour
	{
	}
}
