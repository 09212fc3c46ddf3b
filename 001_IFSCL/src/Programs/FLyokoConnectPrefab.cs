/*
 * Drives the Lyoko connection window: a row of seven squares, a web and a 3D grid animation that
 * follow the connection status. StartTheCoroutine runs ConnexionRoutine, which fills one square
 * every 0.5 s using the shared logicAction.index and then calls OnConnexionFinished.
 * StopConnexionCoroutine, Disco and DoCo stop that routine and snap the visuals to connected or
 * reset. OnOpenStarted redraws the visuals to match the status when the window opens.
 */
using System.Collections;
using IFSCL.AbstractWorld;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FLyokoConnectPrefab : FContentPrefab<PrgLyokoConnect> {
		public CarreauxSept carreaux;
		public Toile toile;
		public GrilleConnexion3D grille;
		public RawImage rawImg;
		public TextMeshProUGUI statusTXT;
		public bool isConnecting = false;
		private Coroutine connexionRoutineCC;
		/// <summary>
		/// Statuses with no case leave the previous text.
		/// </summary>
		public void UpdateTXT() {
			if (!logicAction.IsOpen()) return;
			switch (logicAction.GetStatus()) {
				default:
					break;
				case ConnexionStatus.connectionEstablished:
					statusTXT.text = MSG.GetWord("connectionEstablished");
					break;
				case ConnexionStatus.notConnected:
					statusTXT.text = MSG.GetWord("notConnected");
					break;
				case ConnexionStatus.connectionInProgress:
					statusTXT.text = MSG.GetWord("connectionInProgress");
					break;
			}
		}
		/// <summary>
		/// Acts only if a routine was ever started; it resets the shared index and either completes
		/// or clears the squares to match the status.
		/// </summary>
		public void StopConnexionCoroutine() {
			if (connexionRoutineCC != null) {
				StopCoroutine(connexionRoutineCC);
				if (logicAction.GetStatus() == ConnexionStatus.connectionEstablished) {
					logicAction.index = 0;
					carreaux.Complete(true);
				}
				else {
					logicAction.index = 0;
					carreaux.Raz(true);
				}
			}
		}
		public void StartTheCoroutine() {
			StopConnexionCoroutine();
			connexionRoutineCC = StartCoroutine(ConnexionRoutine());
		}
	
		public IEnumerator ConnexionRoutine() {
			// Index 0 to 6 fills seven squares, so a run takes at least 3.5 s. While paused the
			// index does not advance, but the wait still runs.
			while (logicAction.index <= 6) {
				if (!VarG.modePause) {
					carreaux.CompleteCarreau(logicAction.index);
					logicAction.IsVisible();
					logicAction.index++;
				}
				yield return new WaitForSeconds(0.5f);
			}
			logicAction.OnConnexionFinished();
			yield return null;
		}

		/// <summary>
		/// With direct set, the reverse grid animation starts at its end and shows disconnected at
		/// once; otherwise it plays from the start.
		/// </summary>
		public void Disco(bool direct) {
			StopConnexionCoroutine();
			logicAction.index = 0;
			carreaux.Raz(true);
			toile.Raz();

			if (direct)
				grille.animator.Play("grillesConnexionAnimReverse", -1, 1);
			else
				grille.GetComponent<Animator>().Play("grillesConnexionAnimReverse", -1, 0);
		}

		/// <summary>
		/// With direct set, the web and grid snap to connected without sound; otherwise both
		/// animate and the connect sound plays.
		/// </summary>
		public void DoCo(bool direct) {
			if (direct) {
				toile.Complete(false, false, false);
				if (grille.animator.gameObject.activeInHierarchy)
					grille.animator.Play("grillesConnexionAnim", -1, 1);
			}
			else {
				toile.Complete(true, false, false);
				grille.animator.Play("grillesConnexionAnim", -1, 0);
				PlayOneShot(Singleton<IFSCL.BanqueSonore>.Instance.data.connectLyoko);
			}
			StopConnexionCoroutine();
		}

		/// <summary>
		/// Final states are set at normalized time 1, so reopening the window shows the current
		/// status without replaying the transition.
		/// </summary>
		public override void OnOpenStarted(bool direct) {
			carreaux.relatedAudioSource = logicAction.audioSourceFenetre;
			((Camera3D_Manager)grille).Show(false);
			UpdateTXT();
			if (logicAction.GetStatus() == ConnexionStatus.connectionEstablished) {
				carreaux.Complete(true);
				toile.Complete(false, false, false);
				grille.animator.Play("grillesConnexionAnim", -1, 1);
			}
			else {
				carreaux.Raz(true);
				toile.Raz(true);
				grille.animator.Play("grillesConnexionAnimReverse", -1, 1);
			}
		}
	}
}
