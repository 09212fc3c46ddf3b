using UnityEngine;

namespace IFSCL.Programs
{
	public class MissionMusicAI : MonoBehaviour
	{
	}
}
