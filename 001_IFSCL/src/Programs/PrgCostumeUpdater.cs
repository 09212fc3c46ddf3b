/*
 * Declares an empty program type over FCostumeUpdaterPrefab. All of its behaviour comes from the
 * ProgramsF base.
 */
using IFSCL.SpriteColorFX;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.Save;
using UnityEngine;
using UnityEngine.UI;
using static IFSCL.MSG;

namespace IFSCL.Programs
{
    public class PrgCostumeUpdater : ProgramsF<FCostumeUpdaterPrefab>
    {
        
    }
}
