/*
 * Scene references for the Carthage transporter window: preview, dot, line, text fields, ideogram
 * animator and loop audio, with no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class FCarthageTransporterPrefab : FContentPrefab<PrgCarthageTransporter>
	{
		//Les éléments de scène
		public GameObject preview;
		public GameObject dot;
		public Image          line;
		public Text           lwNamesField;
		public Text           transferStepsField;
		public Animator       ideogrammesAnimator;
		public AudioSource    loopAudioSource;
	}
}
