using System;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// XANA meddling with the warriors' codes.
	/// </summary>
	public static class XanaHiveMind
	{
		/// <summary>
		/// At a virtualization XANA scrambles a warrior's DNA with the one scanned just before
		/// (an exchange), or alone (a confusion) when there is none.
		/// </summary>
		public static void OnVirt_ManipDna(CharacterBase _lg, CharacterBase _lastScan)
		{
			LyokoGuerrier _target = LyokoGuerrier.GetByCharacter(_lg);
			if (_target == null) return;
			LyokoGuerrier _other = LyokoGuerrier.GetByCharacter(_lastScan);
			if (_other != null && _other != _target)
			{
				_target.dnaProtocols.state = DnaModes.Exchange;
				_other.dnaProtocols.state = DnaModes.Exchange;
				_target.dnaProtocols.counterpart = _other.dnaProtocols;
				_other.dnaProtocols.counterpart = _target.dnaProtocols;
			}
			else _target.dnaProtocols.state = DnaModes.Confusion;
			DnaProtocols.oneWith_DnaProblem = true;
			ProgramsBridge.terminalOnDNAchanged?.Invoke();
		}
	}
}
