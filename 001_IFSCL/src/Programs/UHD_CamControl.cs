/*
 * A MonoBehaviour component that declares no members of its own.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class UHD_CamControl : MonoBehaviour
	{
	}
}
