namespace IFSCL.Programs
{
	/// <summary>
	/// What code outside the programs reads of a program.
	/// </summary>
	public interface IProgram
	{
		bool installed { get; }
		OSTarget osTarget { get; }
		RemoteFeatureType remoteFeature { get; }
		void PrintWord(string _wordToTranslate, MSGcolor _msc);
		bool IsOpen(bool exclusivelyCompleteOpening = false, bool showOnOtherWorld = true);
		void OnFdRemoved();
	}
}
