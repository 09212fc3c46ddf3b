using System;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// Someone who holds a character back on Earth (a phone call that keeps them), and how far
	/// their freeing has gone.
	/// </summary>
	public class BlockingProfile
	{
		public float liberationProgress;

		internal VoixAppel bloqueur;

		public VoixAppel GetBloqueur()
		{
			return bloqueur;
		}

		public void Debloquer(bool _direct)
		{
			bloqueur = null;
			liberationProgress = _direct ? 0f : liberationProgress;
			LyokoGuerrier lg = LyokoGuerrier.listeLG.Find(_lg => _lg.blockingProfile == this);
			ProgramsBridge.telephoneOnLiberationCompletedOsRedirect?.Invoke(lg);
			ProgramsBridge.portraitPhoneLocOnLwChangeBlockingStatus?.Invoke(lg);
		}
	}
}
