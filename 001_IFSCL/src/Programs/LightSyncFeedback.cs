/*
 * Keeps a pool of light-sync feedback objects, at most one per program. SpawnAt does nothing for a
 * program that already has a linked object. Otherwise it reuses the first recyclable pooled
 * object, or instantiates the prefab, and parents it to the program's graph. OnAnimComplete, which
 * an animation event calls, hides the object, parents it back to GameScene and marks it
 * recyclable.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using UnityEngine;

namespace IFSCL.Programs
{
    public class LightSyncFeedback : MonoBehaviour
    {
        public static List<LightSyncFeedback> liste = new List<LightSyncFeedback>();
        
        public static void SpawnAt(ProgramsF program)
        {
            // prgLink is only cleared by OnAnimComplete, so a program gets no second object until
            // its current animation has ended.
            if (liste.Any(obj => obj != null && obj.prgLink == program)) return;
            foreach (LightSyncFeedback lsf in liste.Where(obj => obj != null && obj.recyclable))
            {
                lsf.SpawnFor(program);
                return;
            }

            Instantiate(GameSceneData.instance.lightSyncFeedbackPrefab).GetComponent<LightSyncFeedback>()
                .SpawnFor(program);
        }

        /// <summary>
        /// Every constructed instance, including prefab copies, is added to liste and never
        /// removed; destroyed entries compare equal to null in Unity, and the null checks in
        /// SpawnAt skip them.
        /// </summary>
        public LightSyncFeedback() => liste.Add(this);
        private bool recyclable = false;
        private ProgramsF prgLink;

        private void SpawnFor(ProgramsF program)
        {
            recyclable = false;
            transform.SetParent(program.GetGraph().transform);
            transform.localPosition = Vector3.zero;
            transform.localScale = Vector3.one;
            gameObject.SetActive(true);
            prgLink = program;
        }

        [UsedImplicitly]
        public void OnAnimComplete()
        {
            gameObject.SetActive(false);
            transform.SetParent(GameScene.Instance.transform);
            recyclable = true;
            prgLink = null;
        }

        /// <summary>
        /// Empties the list but does not destroy the objects in it.
        /// </summary>
        public static void RAZ_FromRestart() => liste.Clear();
    }
}
