using UnityEngine;

namespace IFSCL.Programs
{
	public class DiaryDateInput : MonoBehaviour
	{
	}
}
