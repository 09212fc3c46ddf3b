/*
 * Surveillance window, opened or closed by the "surv" or "surveillance" console commands. Its
 * animator runs at half speed once opening finishes and is frozen to zero speed as soon as closing
 * starts. CanCloseOnFenleren returns false, so that path never closes this window.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;
using IFSCL.Save;

namespace IFSCL.Programs
{
	public class PrgSurveillance : ProgramsF<FSurveillancePrefab>
	{
        /*		-------		ATTRIBUTS 		-------		*/

        public bool modele3Dplay = true;
        /// <summary>
        /// The first token of the command is compared against these names.
        /// </summary>
        private static readonly string[] cmdNames = { "surv", "surveillance" };

        /*		-------		STATIC ACCES		-------		*/

        public static bool CheckCMDmultiple(CmdContext c)
        {
            OSTarget		os = c.os;
            string[]		cmdValues = c.cmdValues;
            string			cut1 = c.cutDebut;
            string			cut2 = c.cutValeur0;

            // The install check uses the context OS, while the instance acted on is the one for
            // the currently used OS.
            if (cmdNames.Contains(cut1) && CheckInstall<PrgSurveillance>(os))
            {
                PrgSurveillance prg = GetAByOS<PrgSurveillance>(Pupitre.GetCurrentlyUsedOS());
                // A bare command toggles the window; with arguments, OnCmd_MinMax handles them and
                // a false result makes the command unrecognized.
                if (cmdValues.Length == 1)
                {
                    prg.ExecuteOrClose();
                }
                else
                {
                    if (prg.OnCmd_MinMax(cut2, cmdValues.Length))
                    {

                    }
                    else
                        return false;
                }

                // True means the command was handled.
                return true;
            }
            else
                return false;
        }

        /*		-------		SC Engine CALLED FUNCTIONS		-------		*/
        #region scOverride
        public override bool CanCloseOnFenleren()
        {
            // This window is never closed by CanCloseOnFenleren.
            return false;
        }
        public override void OnOpenStarted(bool direct)
		{
		}
		
		public override void OnOpenFinished(bool direct)
		{
			// The animation plays at half speed while the window is open.
			graph.anim.speed = 0.5f;
		}
		public override void OnCloseStarted(bool direct = false)
		{
			// Setting speed to zero freezes the animation when closing starts.
			graph.anim.speed = 0f;
		}
		#endregion

		
	}
}
