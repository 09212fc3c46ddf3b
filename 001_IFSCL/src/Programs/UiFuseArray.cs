/*
 * Resets a fuse-array display: raz gives every small board the off sprite and the big board the
 * big off sprite, and applies it to the optional second big board only when one is assigned.
 */
using System.Collections.Generic;
using IFSCL.Database;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;

namespace IFSCL.Programs
{
    public class UiFuseArray : MonoBehaviour
    {
        public Image tableauBig;
        public Image tableauBig2;
        public List<Image> tableauxB = new List<Image>();
        
        public Sprite sp_tableauOff;
        public Sprite sp_tableauBigOff;

        public void raz()
        {
            foreach(Image i in tableauxB)
            {
                i.sprite = sp_tableauOff;
            }
            tableauBig.sprite = sp_tableauBigOff;
            if(tableauBig2)
                tableauBig2.sprite = sp_tableauBigOff;
        }

        
    }
}
