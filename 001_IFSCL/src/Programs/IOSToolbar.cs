using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// What code outside the programs reads of an OS toolbar.
	/// </summary>
	public interface IOSToolbar
	{
		GameObject diaryHint { get; }
		void UpdateInteractables();
		void Setup();
		void SetupHintToUseDiary(bool _onOff);
	}
}
