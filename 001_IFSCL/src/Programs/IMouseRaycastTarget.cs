namespace IFSCL.Programs
{
	/// <summary>
	/// An object of a 3D map that takes the mouse through raycasts.
	/// </summary>
	public interface IMouseRaycastTarget
	{
		void OnMouseDownRaycast(bool isDoubleClick, bool isRight, bool isLeft);
		void OnMouseOverRaycast();
		void OnMouseExitRaycast();
		void OnMouseUpRaycast();
	}
}
