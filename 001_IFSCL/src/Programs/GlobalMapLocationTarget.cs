/*
 * Keeps a registry of per-world location markers on the map. Each marker adds itself to a static
 * list in Start. InitAll, reached through ProgramsBridge, shows only the markers whose world
 * DistrictManager reports as discovered and caches the position of the marker whose world is named
 * none. Lookups by world value or by name, compared in lower case, return the first match or null.
 * Both clearing methods empty the list for a restart or reload.
 */
using System.Collections.Generic;
using System.Linq;
using IFSCL;
using IFSCL.RealWorld;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class GlobalMapLocationTarget : MonoBehaviour
    {
        public WorldType world;

        public static Vector3 nonePos;

        public static List<GlobalMapLocationTarget> liste = new List<GlobalMapLocationTarget>();

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.globalMapLocationTargetInitAll = () => InitAll();
            ProgramsBridge.globalMapLocationTargetClearLikeDomainReload = () => ClearLikeDomainReload();
        }

        public static GlobalMapLocationTarget GetByName(string _name)
        {
            return liste.FirstOrDefault(cc => cc.world.ToString().ToLower() == _name.ToLower());
        }

        public static GlobalMapLocationTarget GetByWorld(WorldType _world)
        {
            return liste.FirstOrDefault(cc => cc.world == _world);
        }

        void Start()
        {
            if(!liste.Contains(this))
            {
                liste.Add(this);
            }
        }

        public static void InitAll()
        {
            foreach (var item in liste)
            {
                item.gameObject.SetActive(DistrictManager.IsDiscovered(item.world));
            }
            // Expects a registered marker whose world name lowercases to none, so it must run
            // after the markers' Start calls.
            nonePos = GetByName("none").transform.position;
        }

        public static void ClearLikeDomainReload()
        {
            liste.Clear();
        }

        public static void Raz_FromRestart()
        {
            liste.Clear();
        }
    }
}
