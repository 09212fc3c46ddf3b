/*
 * Holds a content string and a ReadmeCat, with no behaviour.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class PupitreTooltipTrigger : MonoBehaviour
	{
		public string content;
		public ReadmeCat readmeCat;
	}
}
