/*
 * Animates a row of gauge animators in a loop. Restart shows the row, snaps every gauge to its
 * reset pose and starts the sequence, while Stop ends it and Kill also hides the row.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



namespace IFSCL.Programs
{
    public class TableauTransJauges : MonoBehaviour
    {
        public List<Animator> tableauListe = new List<Animator>();
        Coroutine animCC;
        public void Restart()
        {
            gameObject.SetActive(true);
            Raz();
            if (animCC != null)
            {
                StopCoroutine(animCC);
            }
            animCC = StartCoroutine(AnimationTableaux());
        }
        public void Stop()
        {
            if (animCC != null)
            {
                StopCoroutine(animCC);
            }
        }
        public void Kill()
        {
            Stop();
            gameObject.SetActive(false);
        }


        /// <summary>
        /// Plays one gauge every 0.8 seconds. After the last gauge the index wraps to 0 and the
        /// direction flips, so three gauges run 0, 1, 2 forward, then 0, 1, 2 reversed, and so on.
        /// Because of the wrap, the loop runs until it is stopped. While paused, the index holds
        /// but the wait continues.
        /// </summary>
        public IEnumerator AnimationTableaux()
        {
            int indexT = 0;
            int totalTableaux = tableauListe.Count;

            bool revert = false;
            while (indexT <= totalTableaux)
            {
                if (!VarG.modePause)
                {
                    if (indexT == totalTableaux)
                    {
                        revert = !revert;
                        indexT = 0;
                    }
                    if (revert)
                    {
                        tableauListe[indexT].Play("trans_tableauJaugeAnimReverse", -1, 0f);
                    }
                    else
                    {
                        tableauListe[indexT].Play("trans_tableauJaugeAnim", -1, 0f);
                    }
                    indexT++;
                }
                yield return new WaitForSeconds(0.8f);
            }
        }

        /// <summary>
        /// Normalized time 1 on the reversed clip puts each gauge at the end of its reverse pose.
        /// </summary>
        public void Raz()
        {
            foreach (Animator anim in tableauListe)
            {
                anim.Play("trans_tableauJaugeAnimReverse", -1, 1f);
            }
        }
    }
}
