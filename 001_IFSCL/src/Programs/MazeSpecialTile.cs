/*
 * Adds no fields or behaviour beyond MonoBehaviour's own.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class MazeSpecialTile : MonoBehaviour
	{
	}
}
