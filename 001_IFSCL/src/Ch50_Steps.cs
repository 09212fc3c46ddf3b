/*
 * Sets up chapter 50 in a single pass with no numbered steps. It sets the time, battery, weather
 * and scene, forces a direct Lyoko connection and parks the elevator at stop 0. It then puts the
 * player at the console and leaves only Aelita and Franz in the team, both marked as known to the
 * supercomputer.
 */
using DG.Tweening;
using IFSCL.RealWorld;
using UnityEngine;
using UnityEngine.SceneManagement;
using static IFSCL.MissionManager;

namespace IFSCL
{
    public class Ch50_Steps : ChapterManager
    {
        public static void CallInit()
        {
            TimeManager.Set(2004, 10, 10, TimeUnitType.Hour);
            ScBattery.SetEnergy(95f);

            TimeManager.Set(1994, 6, 6, TimeUnitType.Minute);
            Singleton<AmbianceManager>.Instance.SetAmbiance(SkyType.Sunshine, WeatherType.Clear, false);

            RAZ.QuickSceneRAZ();

            Programs.ProgramsF.GetAByOS<Programs.PrgLyokoConnect>(OSTarget.Lyoko).ConnexionObligatoire_et_Directe();
            LabLocManager.instance.holoManager.DesactiverLighter(true);

            Elevator3D.instance.SetDirectAt(0);

            RealPlayer.instance.TeleportTo(LocationProperty.Pupitre, FadeType.Blind);

            VarG.yumi.SetInTeam(false);
            VarG.odd.SetInTeam(false);
            VarG.ulrich.SetInTeam(false);
            VarG.william.SetInTeam(false);
            VarG.aelita.SetInTeam(true);
            VarG.franz.SetInTeam(true);

            // This refresh follows the SetInTeam calls so the console header names match the new
            // team.
            PupitreSc.instance.interfaceHaute.UpdateNames();

            Programs.ProgramsF.GetAByOS<Programs.PrgScStatus>(OSTarget.Lyoko).Activer(withMessage: false);

            // The elevator door is closed instantly after the player has already been teleported.
            Elevator3D.instance.TryCloseDoor(instantMove: true);

            VarG.aelita.isKnownFromSC = true;
            VarG.franz.isKnownFromSC = true;
        }
    }
}
