/*
 * Records whether the server's floor plans were downloaded and production stopped.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class ReplikaFactoryServerLink : MonoBehaviour
	{
		public bool hasDownloadedFloorPlans;
		public bool hasStoppedProductionLine;

	}
}
