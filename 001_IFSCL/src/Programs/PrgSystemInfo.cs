using IFSCL.RealWorld;
using IFSCL.Save;
using UIExtension.UIAnimation;
using UIExtension.ExDropDown;
using UnityEngine.UI;
using IFSCL.LiberationRooms;
using TMPro;
using UnityEngine;
using IFSCL.Guide;

namespace IFSCL.Programs
{
	/// <summary>
	/// System info window with no behaviour beyond the base program.
	/// </summary>
	public class PrgSystemInfo : ProgramsF<FSystemInfoPrefab>
	{
        /*		-------		ATTRIBUTS		-------		*/

        


        /*		-------		SC Engine CALLED FUNCTIONS		-------		*/
        #region scOverrides
        #endregion
    }
}
