using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Small clock of the clock window.
	/// </summary>
	public class ClockMiniature : MonoBehaviour
	{
	}
}
