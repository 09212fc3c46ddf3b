using System;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// The virtual map's scene helpers: the com card line, the objective line, the effect marker
	/// and the previews shown over the map.
	/// </summary>
	public class AbstractVirtualWorld : MonoBehaviour
	{
		public static AbstractVirtualWorld instance;
		public GameObject directionalLightUHD;
		public ComCardLine comCardLine;
		public ObjectiveLine objectiveLine;
		public FxTarget fxTarget;

		internal LyokoGuide interactionRingGuide;
		internal LyokoGuide previewGuide;
		internal LyokoElement previewDestination;

		void Awake()
		{
			instance = this;
		}

		public static void OnVmapCleanFollow()
		{
			if (instance == null) return;
			if (instance.objectiveLine != null) instance.objectiveLine.SetNull();
			instance.SetComCardDestinationPreview(false);
		}

		public void SetInteractionRingPreview(bool _onOff, LyokoGuide _guide)
		{
			interactionRingGuide = _onOff ? _guide : null;
		}

		public void SetComCardDestinationPreview(bool show, LyokoGuide _guide = null, LyokoElement _destination = null)
		{
			previewGuide = show ? _guide : null;
			previewDestination = show ? _destination : null;
		}
	}
}
