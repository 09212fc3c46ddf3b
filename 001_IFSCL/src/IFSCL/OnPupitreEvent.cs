/*
 * Serializable settings for one Pupitre event: its type, OS, program, CD content, camp and delay.
 */
namespace IFSCL
{
	[System.Serializable]
	public class OnPupitreEvent
	{
		public PupitreEvents pupitreEvent;
		public OSTarget osTarget;
		public ProgramConfigName program;
		public CdContentType cdContentType;
		public Camp camp;
		public float delay;
	}
}
