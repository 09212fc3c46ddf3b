/*
 * Group of dot pairs for a territory whose visibility depends on its kind. Carthage groups show
 * when Carthage is discovered and the shell is connected, and Replika groups show when the
 * Skidbladnir is in a connected Replika. Any other group swaps its dots for a warning when the
 * territory is missing or broken. Each status reset first repaints every dot dark green.
 */
using IFSCL;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using UnityEngine;
using UnityEngine.Serialization;

namespace IFSCL.Programs
{
	public class MonoscanTowerGroup : MonoBehaviour
	{
		public DotPair[] dotPairs;
		public GameObject dotPairsContainer;
		public Territoire territoire;
		public GameObject warningEnsemble;
		

		public bool isCarthageGroup;
		public bool isReplikaGroup;

		public void Setup(Territoire _t)
		{
			territoire = _t;
			ResetAllDots(ColorParameterList.instance.monoscanDot_DarkGreen);
			ResetGroupStatus();
		}

		public void ResetCall()
		{
			ResetAllDots(ColorParameterList.instance.monoscanDot_Grey, ColorParameterList.instance.monoscanDot_DarkGreen);
			ResetGroupStatus();
		}

		public void ResetGroupStatus()
		{
			ResetAllDots(ColorParameterList.instance.monoscanDot_DarkGreen);

			if (isCarthageGroup)
			{
				gameObject.SetActive(VarG.otherData.carthageDiscovered && VarG.scLyoko.IsShellConnected());
			}
			else if (isReplikaGroup)
			{
				if (VarG.skidbladnir && VarG.skidbladnir.IsInConnectedReplika())
					gameObject.SetActive(true);
				else gameObject.SetActive(false);
			}
			else
			{
				// A null territory counts as broken, so the warning shows and the dot container is
				// hidden.
				warningEnsemble.SetActive(territoire == null || territoire.GetStatus() == VirtualBuildStatus.Broken);
				dotPairsContainer.SetActive(!warningEnsemble.activeSelf);
			}
		}

		public void ResetAllDots(Color c, Color c2)
		{
			foreach (var d in dotPairs)
			{
				d.Set_0_Color(c);
				d.Set_1_Color(c2);
			}
		}

		public void ResetAllDots(Color c)
		{
			foreach (var d in dotPairs)
			{
				d.Set_0_Color(c);
				d.Set_1_Color(c);
			}
		}
	}
}
