/*
 * Controls the equipment window: its 3D view is hidden on graph creation and after closing, and
 * shown when opening starts. SetLW picks a warrior by name for both this program and the 3D view.
 */
using UnityEngine;
using DG.Tweening;
using IFSCL;

using IFSCL.AbstractWorld;

namespace IFSCL.Programs
{
    public class PrgEquipment : ProgramsF<FEquipmentPrefab>
    {
        public int avancement;

        public LyokoGuerrier lg;

        public override void OnGraphCreated()
        {
            Equipment3D.Instance.Hide();
        }

        public override void OnOpenStarted(bool direct)
        {
            Equipment3D.Instance.Show();
        }


        public void SetLW(string a)
        {
            lg = LyokoGuerrier.GetByName(a);
            Equipment3D.Instance.SetLw(a);
        }

        public override void OnCloseFinished()
        {
            Equipment3D.Instance.Hide();
        }

        /// <summary>
        /// Never opens the window itself; while open it only prints the already-opened message.
        /// </summary>
        public override void Execution(bool withErrorMessage = true, bool _direct = false)
        {
            if (IsOpen()) PrintAlreadyOpened();
        }
    }
}
