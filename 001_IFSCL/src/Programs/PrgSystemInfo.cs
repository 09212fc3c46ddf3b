/*
 * Window program with no behavior of its own; everything comes from the ProgramsF base for its
 * prefab.
 */
using IFSCL.RealWorld;
using IFSCL.Save;
using UnityEngine.UI;
using TMPro;
using UnityEngine;

namespace IFSCL.Programs
{
	public class PrgSystemInfo : ProgramsF<FSystemInfoPrefab>
	{
        /*		-------		ATTRIBUTS		-------		*/

        


        /*		-------		SC Engine CALLED FUNCTIONS		-------		*/
        #region scOverrides
        #endregion
    }
}
