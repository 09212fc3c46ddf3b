/*
 * Cursor line of the data access panel. DataAccess writes lineID as the row index inside its
 * current entry, and this class reads the panel's totals to decide which scroll arrows to show.
 */
using TMPro;
using UnityEngine;

namespace IFSCL.Programs
{
    public class DataInterfaceLine : ProgramLine
    {
        public TextMeshProUGUI mainLineTXT;

        public override void UpdateArrows()
        {
            // Up uses the panel-wide count of rows above the cursor. Down compares the local
            // lineID with the panel-wide maximum from DataAccess.GetMaxLine.
            bool _up = _dataAccess.GetLineTillCurrent() > 0;
            bool _down = GetCurrentLineID() < GetMaxLine();
            arrowUp.gameObject.SetActive(_up);
            arrowDown.gameObject.SetActive(_down);
        }

        public override bool HasArrows()
        {
            return true;
        }

        public override int GetCurrentLineID()
        {
            return lineID;
        }

        public override int GetMaxLine()
        {
            return _dataAccess.GetMaxLine();
        }

        public DataAccess _dataAccess;
        public int lineID;

        /// <summary>
        /// Arrows are refreshed on every label change, because each cursor move sets this text.
        /// </summary>
        public void SetMainLine(string _txt)
        {
            mainLineTXT.text = _txt;
            UpdateArrows();
        }
    }
}
