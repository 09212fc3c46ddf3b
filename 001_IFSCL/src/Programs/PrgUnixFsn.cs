/*
 * Shows the UnixFsn 3D view while the window is open and hides it when closing finishes; running
 * the program while it is already open only prints the "already opened" message.
 */
using UnityEngine;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.Save;

namespace IFSCL.Programs {
public class PrgUnixFsn : ProgramsF<FUnixFsnPrefab>
{
	
	public override void OnOpenStarted(bool direct)
	{
		IFSCL.AbstractWorld.UnixFsn3D.Instance.Show(false);
	}


	public override void OnCloseFinished()
	{
		IFSCL.AbstractWorld.UnixFsn3D.Instance.Hide(false);
	}
	
	
	

	public override void Execution(bool withErrorMessage = true, bool _direct = false)
	{
		if (this.IsOpen())
		{
			this.PrintAlreadyOpened();
		}
	}
	
	
	
}
}
