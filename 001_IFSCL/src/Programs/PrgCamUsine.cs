/*
 * Controls the CamerasUsine3D view. Opening shows the cameras and selects channel 0, and closing
 * hides them. SetChannel switches the camera first and then lets the graph refresh for the new
 * channel.
 */
using UnityEngine;
using UnityEngine.Events;
using IFSCL;
using IFSCL.Save;
using IFSCL.AbstractWorld;

namespace IFSCL.Programs
{
    public class PrgCamUsine : ProgramsF<FCamUsinePrefab>
    {
        public override void OnCloseStarted(bool direct = false)
        {
            CamerasUsine3D.Instance.Hide();
        }
        public void Brouiller(int chaine, int camera)
        {
           
        }

        public override void Raz_FromRestart()
        {
            
        }

        public override void OnOpenStarted(bool direct)
        {
            CamerasUsine3D.Instance.Show();
            SetChannel(0);
        }

        public void SetChannel(int _id)
        {
            CamerasUsine3D.Instance.SetCamID(_id);
            graph.OnChannelUpdated();
        }
    }
}
