using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Animates the circles of the macro code editor.
	/// </summary>
	public class CerclonsAnimator : MonoBehaviour
	{
	}
}
