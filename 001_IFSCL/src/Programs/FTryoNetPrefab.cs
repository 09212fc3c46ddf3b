/*
 * Drives the Tryo network plan window. It shows the plan and its module graphs as the plan loads
 * and hides them as it unloads. It mirrors module and network states, and runs a seven-square
 * sequence that ends in a reconnect attempt. OnVarGLoaded must set logicAction.tryoNetwork before
 * OnPlanLoaded fills the graphs; while it is null the plan still animates in, but graphs and
 * squares are left untouched. OnCmdExe starts DoComplete on the carreaux7 component, which calls
 * OnCarreauxComplete after about 3.7 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using IFSCL;
using IFSCL.Programs;
using IFSCL.Programs.TryoN;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FTryoNetPrefab : FContentPrefab<PrgTryoNet>
	{
		public GameObject overallPlan;

		public GameObject planPicto;

		public Image redLayer;

		[FormerlySerializedAs("resolveGraphic")]
		public CarreauxSept carreaux7;

		public MiniWindow miniWindow;

		public TryoNetModuleGraph[] modulesGraphs;

		public AudioClip loadPlan;

		public AudioClip unloadPlan;

		public AudioClip moduleResolved;

		public AudioClip moduleResolveFailed;

		public AudioClip moduleSelected;

		public CanvasGroup modulesContainer;

		public Animator webCross;

		/// <summary>
		/// Handle of the running DoComplete sequence; OnCmdExe starts it on carreaux7, not on this
		/// component.
		/// </summary>
		public Coroutine carreauxCC;

		public override void OnOpenStarted(bool direct)
		{
			base.OnOpenStarted(direct);
			// With no plan loaded at open, the window is forced into its empty state: fail cross
			// shown, plan hidden, modules transparent, picto unfilled and squares reset.
			if (!logicAction.planLoaded)
			{
				webCross.gameObject.SetActive(true);
				webCross.Play("failCrossShow");
				overallPlan.SetActive(false);
				modulesContainer.alpha = 0f;
				planPicto.GetComponent<Image>().fillAmount = 0f;
				carreaux7.Raz(true);
			}
		}

		public override void OnVarGLoaded()
		{
			Debug.Log("OnVarGLoaded " + osTarget);
			// The network is looked up from the OS this window targets; a null result is reported
			// as critical info.
			logicAction.tryoNetwork = TryoNetwork.GetByOS(osTarget);
			if (logicAction.tryoNetwork == null)
			{
				MSG.AffCriticalInfo("tryoNetwork is null");
			}
		}

		public void OnPlanLoaded(CdContentType cdContentType, bool direct)
		{
			overallPlan.SetActive(true);
			// Running tweens are killed first, so a load that interrupts an unload animation
			// starts from the values set here rather than fighting the old tween.
			planPicto.GetComponent<Image>().DOKill();
			modulesContainer.DOKill();
			modulesContainer.GetComponent<RectTransform>().DOKill();
			webCross.Play("failCrossHide");
			if (direct)
			{
				modulesContainer.alpha = 1f;
				modulesContainer.GetComponent<RectTransform>().localScale = Vector3.one;
				planPicto.GetComponent<Image>().fillAmount = 1f;
			}
			else
			{
				modulesContainer.alpha = 0f;
				modulesContainer.GetComponent<RectTransform>().localScale = Vector3.one * 0.5f;
				modulesContainer.DOFade(1f, 1f);
				modulesContainer.GetComponent<RectTransform>().DOScale(Vector3.one, 1.5f);
				PlayOneShot(loadPlan);
				planPicto.GetComponent<Image>().fillAmount = 0f;
				planPicto.GetComponent<Image>().DOFillAmount(1f, 1f).SetEase(Ease.InQuad);
			}
			if (logicAction.tryoNetwork == null)
			{
				MSG.AffDebugInfo("tryoNetwork is null");
				return;
			}
			Debug.Log("logicAction.tryoNetwork.modules  " + logicAction.tryoNetwork.modules);
			Debug.Log("logicAction.tryoNetwork.modules.Length  " + logicAction.tryoNetwork.modules.Length);
			// Graph slots are matched to modules by position: slot i shows module i, and slots
			// past the module count are reset. With 5 graphs and 3 modules, slots 0–2 are set up
			// and 3–4 get Raz. Each slot that is set up gets a random icon from tryoIcons.
			int num = 0;
			TryoNetModuleGraph[] array = modulesGraphs;
			foreach (TryoNetModuleGraph tryoNetModuleGraph in array)
			{
				if (num < logicAction.tryoNetwork.modules.Length)
				{
					tryoNetModuleGraph.Setup(logicAction.tryoNetwork, logicAction.tryoNetwork.modules[num].moduleType, GameSceneData.instance.tryoIcons.RandomItem());
				}
				else
				{
					tryoNetModuleGraph.Raz();
				}
				num++;
			}
			// The squares appear already complete when the network is ONLINE, and reset in any
			// other state.
			if (logicAction.tryoNetwork.state == TryoNetState.ONLINE)
			{
				carreaux7.Complete(true);
			}
			else
			{
				carreaux7.Raz(true);
			}
		}

		public void OnPlanUnloaded(bool direct)
		{
			planPicto.GetComponent<Image>().DOKill();
			modulesContainer.DOKill();
			modulesContainer.GetComponent<RectTransform>().DOKill();
			webCross.gameObject.SetActive(true);
			webCross.Play("failCrossShow");
			if (direct)
			{
				planPicto.GetComponent<Image>().fillAmount = 0f;
				overallPlan.SetActive(false);
			}
			else
			{
				PlayOneShot(unloadPlan);
				modulesContainer.DOFade(0f, 0.8f);
				modulesContainer.GetComponent<RectTransform>().DOScale(0.5f, 1f);
				// When animated, the plan is hidden only once the fill tween finishes;
				// OnPlanLoaded kills this tween, so a reload before then keeps the plan visible.
				planPicto.GetComponent<Image>().DOFillAmount(0f, 1f).SetEase(Ease.InQuad).OnComplete(delegate
				{
					overallPlan.SetActive(false);
				});
			}
			carreaux7.Raz(true);
			TryoNetModuleGraph[] array = modulesGraphs;
			for (int i = 0; i < array.Length; i++)
			{
				array[i].Raz();
			}
		}

		public void OnAnyModuleStateChanged(TryoNetModuleType m, TryoNetState _state, bool direct)
		{
			// Finds the first graph whose moduleType matches; when none matches, the change is
			// only logged.
			if (GetModuleGraph(m) == null)
			{
				MSG.AffDebugInfo("couldn't find module graph of module " + m.ToString() + " is this an error ?");
			}
			else
			{
				GetModuleGraph(m).OnModuleStateUpdate(_state);
			}
		}

		public void OnNetworkStateChanged()
		{
			UpdateRedLayer();
		}

		public void UpdateRedLayer()
		{
			// State values not listed here leave redLayer as it was.
			switch (logicAction.tryoNetwork.state)
			{
			case TryoNetState.OFFLINE:
				redLayer.enabled = true;
				break;
			case TryoNetState.DISCONNECTED:
				redLayer.enabled = true;
				break;
			case TryoNetState.ONLINE:
				redLayer.enabled = false;
				break;
			}
		}

		public TryoNetModuleGraph GetModuleGraph(TryoNetModuleType _moduleType)
		{
			return modulesGraphs.FirstOrDefault((TryoNetModuleGraph graph) => graph.moduleType == _moduleType);
		}

		public void OnCmdExe()
		{
			// A sequence already running is stopped before a new one starts, so two runs never
			// complete squares at the same time.
			if (carreauxCC != null)
			{
				carreaux7.StopCoroutine(carreauxCC);
			}
			carreauxCC = carreaux7.StartCoroutine(DoComplete());
		}

		public IEnumerator DoComplete()
		{
			// Squares 0 to 6 complete one every 0.5 s, followed by a 0.2 s pause: 3.7 s in all
			// before the reconnect attempt.
			for (int id = 0; id < 7; id++)
			{
				yield return new WaitForSeconds(0.5f);
				carreaux7.CompleteCarreau(id);
			}
			yield return new WaitForSeconds(0.2f);
			OnCarreauxComplete();
		}

		public void OnCarreauxComplete()
		{
			// A successful reconnect sets the network ONLINE; a failed one resets the squares so
			// the sequence can be run again.
			if (logicAction.tryoNetwork.TryReconnect(logicAction))
			{
				logicAction.tryoNetwork.SetState(TryoNetState.ONLINE, false);
			}
			else
			{
				carreaux7.Raz(false);
			}
			if (carreauxCC != null)
			{
				StopCoroutine(carreauxCC);
			}
		}
	}
}
