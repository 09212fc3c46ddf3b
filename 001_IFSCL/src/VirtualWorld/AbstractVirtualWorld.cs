using System;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public class AbstractVirtualWorld : MonoBehaviour
	{
		public static AbstractVirtualWorld instance;
		public GameObject directionalLightUHD;
		public ComCardLine comCardLine;
		public ObjectiveLine objectiveLine;
		public FxTarget fxTarget;

		void Awake()
		{
			instance = this;
		}

		public static void OnVmapCleanFollow()
		{
			throw new NotImplementedException("AbstractVirtualWorld.OnVmapCleanFollow");
		}

		public void SetInteractionRingPreview(bool _onOff, LyokoGuide _guide)
		{
			throw new NotImplementedException("AbstractVirtualWorld.SetInteractionRingPreview");
		}

		public void SetComCardDestinationPreview(bool show, LyokoGuide _guide = null, LyokoElement _destination = null)
		{
			throw new NotImplementedException("AbstractVirtualWorld.SetComCardDestinationPreview");
		}
	}
}
