/*
 * Serializable story constant whose value follows the database default while useDefault is set and
 * keeps a custom value otherwise.
 */
using System;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using UnityEngine.Assertions;
using EvdevoTools;
using UnityEngine.Assertions.Must;
using IFSCL.Database;

namespace IFSCL.Programs
{
    [System.Serializable]
    public class StoryConstantObject
    {
        public bool useDefault = true;
        public StoryConstantType nom;
        [SerializeField] public int value;
        /// <summary>
        /// Grey marks a value taken from the default and cyan marks a custom one.
        /// </summary>
        public Color GetGUIColor()
        {
            if (useDefault)
            {
                return Color.grey;
            }
            else
            {
                return Color.cyan;
            }
        }

        /// <summary>
        /// With useDefault set, loads the constant list on first use and overwrites value with the
        /// base value of the entry for nom; a custom value is left unchanged. OnChange applies the
        /// same rule.
        /// </summary>
        public void OnLoad()
        {
            if (useDefault)
            {
                if (!Database.StoryConstantList.listeLoaded)
                {
                    Database.StoryConstantList.PRE_LOAD();
                }
                value = Database.StoryConstantList.GetREF(nom).baseValue;
            }
        }

        public void OnChange()
        {
            if (useDefault)
            {
                if (!Database.StoryConstantList.listeLoaded)
                {
                    Database.StoryConstantList.PRE_LOAD();
                }
                value = Database.StoryConstantList.GetREF(nom).baseValue;
            }
        }

        /// <summary>
        /// Sets the constant type and reapplies the default rule at once.
        /// </summary>
        public void Setup(StoryConstantType _nom)
        {
            nom = _nom;
            OnLoad();
        }
    }
}
