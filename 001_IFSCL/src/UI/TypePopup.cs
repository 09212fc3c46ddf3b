/*
 * An enum of popup kinds; Default is zero and the others follow in order.
 */
namespace IFSCL.UI
{
	public enum TypePopup
	{
		Default,
		BadVirtLocation,
		ExamModeLocked,
		FutureFeature,
		FutureNotExist,
		OnOff,
		WhiteboardBuildCodeImpossible,
		cmd_polyfab,
		fileCorrupted,
		popupincorrect,
		spam
	}
}
