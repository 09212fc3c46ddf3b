/*
 * Wraps the Animator of a web graphic. Raz plays the reverse fill, Complete plays the fill from
 * its start or jumps to its end, and IsAlreadyFilled checks for the fillToile state on the base
 * layer.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class Toile : MonoBehaviour
	{
		public Animator anim;

		public void Raz(bool direct = false)
		{
			// With direct, the reverse clip starts at its end, so the web shows empty at once.
			if (direct)
				anim.Play("fillToileReverse", -1, 1);
			else
				anim.Play("fillToileReverse");
		}

		public void PlayTakingRoute()
		{
			anim.Play("fillToileRoute", -1, 0);
		}

		public bool IsAlreadyFilled()
		{
			return anim.GetCurrentAnimatorStateInfo(anim.GetLayerIndex("Base Layer")).IsName("fillToile");
		}

		public void Complete(bool withAnim = true, bool reverseOnEnd = false, bool onlyIfAlreadyFilled = false)
		{
			if (onlyIfAlreadyFilled)
			{
				// With onlyIfAlreadyFilled, a web not in the fillToile state is left untouched.
				if (!IsAlreadyFilled())
				{
					Debug.Log("toile non complétée, on n'essaie donc pas de la vider");
					return;
				}
				Debug.Log("toile déjà complétée, on peux donc la vider");
			}

			if (gameObject.activeInHierarchy)
			{
				if (withAnim)
					anim.Play("fillToile", -1, 0);
				else
					anim.Play("fillToile", -1, 1);
			}
			// Set even on an inactive object, so the flag is in place when the fill plays later.
			anim.SetBool("ReverseOnEnd", reverseOnEnd);
		}
	}
}
