/*
 * Television window whose size depends on futureTV: 800 by 450 when set, 600 by 450 otherwise,
 * with the flag read from the savegame before opening. Opening sizes the window and its content,
 * sets the 3D television's variation mode, shows it and refreshes sound bars and channel; closing
 * notifies the 3D model at start and hides it at the end. The bridge registration exposes an
 * install check and a channel refresh for the closest OS.
 */
using System;
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;
using IFSCL.Save;
using TMPro;
using UnityEngine;
using UnityEngine.PlayerLoop;
using UnityEngine.Timeline;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace IFSCL.Programs
{
	public class PrgTelevision : ProgramsF<FTelevisionPrefab>
    {
        /*		-------		ATTRIBUTS		-------		*/

        public bool futureTV = false;


        /*		-------		STATIC ACCES		-------		*/

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
        static void RegisterProgramsBridge()
        {
            // Both bridge entries act on the program of the closest OS.
            ProgramsBridge.televisionCheckInstallClosest = () => CheckInstall<PrgTelevision>(Pupitre.GetClosestOs());
            ProgramsBridge.televisionOnChannelSetClosest = () => GetAByClosestOS<PrgTelevision>().graph.OnChannelSet();
        }


        /*		-------		Initialisation/Déinitialisation		-------		*/
        public override void Raz_FromFenleren()
        {
            Television3D.Instance.Raz_FromFenleren();	
        }

	    public override void OnOpenCall()
	    {
	        if (futureTV)
	        {
	            // Sets the stored original size; OnOpenStarted applies the same size to the
	            // RectTransform and content.
	            ChangerTailleOriginelle(800, 450, false, true);
	        }
	        else
	        {
	            ChangerTailleOriginelle(600, 450, false, true);
            }
	           
	    }

	    public override void OnOpenStarted (bool direct)
        {
	  
            if (futureTV)
            {
                graph.GetComponent<RectTransform>().sizeDelta = new Vector2(800, 450);
                graph.ensemble.sizeDelta = new Vector2(800, 450);
            }
            else
            {
                graph.GetComponent<RectTransform>().sizeDelta = new Vector2(600, 450);
                graph.ensemble.sizeDelta = new Vector2(600, 450);
            }

		    // The variation mode is set before Show so the model appears in the right mode.
		    Television3D.Instance.SetFutureVariationMode(futureTV);
            Television3D.Instance.Show(true);
           
            graph.UpdateSoundBars();
            graph.OnChannelSet();
        }

        public override void OnCloseStarted(bool direct = false)
        {
            // The 3D model is told at close start and hidden only when closing finishes.
            Television3D.Instance.OnWindowClose();
        }

        public override void OnCloseFinished()
        {
            Television3D.Instance.Hide(false);
        }

        #region static calls
        public void RazALL()
        {
        }
	    #endregion


	    public override void Load_Param_FromSavegame_PRE_OPEN(ProgramsFData data)
	    {
	        base.Load_Param_FromSavegame_PRE_OPEN(data);
	        // Reads the flag after the base load and before opening, so OnOpenCall sizes the
	        // window from the saved value.
	        futureTV = data.televisionFuture;
        }
	}
}
