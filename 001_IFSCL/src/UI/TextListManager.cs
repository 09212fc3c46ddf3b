/*
 * A Unity component that declares no fields or methods of its own.
 */
using UnityEngine;

namespace IFSCL.UI
{
	public class TextListManager : MonoBehaviour
	{
	}
}
