/*
 * Skid docking field view: its finalize countdown and a status check.
 */
namespace IFSCL.Programs
{
	public interface ISkidDockingFieldView
	{
		CountdownUnit CU_Finalize { get; }

		void CheckStatus();
	}
}
