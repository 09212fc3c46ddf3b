/*
 * Animated mini card whose open state is tracked in openCloseStatus; OnAnmAppearComplete moves it
 * to Opened and OnAnmHideComplete moves it to Closed. Show plays the appear clip only when the
 * object is inactive. Hide either deactivates at once when direct or plays the hide clip and
 * leaves deactivation to OnAnmHideComplete. Item scroll clips restart from their first frame and
 * play a scroll sound through the linked program.
 */
using DG.Tweening;
using IFSCL;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class MiniPopCard : MonoBehaviour
	{
		public Animator animator;
		public UnityEngine.UI.Image logo;
		public AudioClip sfxMiniPopCardScroll;
		public FReplikaFactoryMapPrefab prg;

		public OpenCloseStatus openCloseStatus = OpenCloseStatus.Closed;

		public void Awake()
		{
			// The card starts hidden and Closed, whatever the scene state.
			gameObject.SetActive(false);
			openCloseStatus = OpenCloseStatus.Closed;
		}
	    
		public void OnAnmAppearComplete()
		{
			openCloseStatus = OpenCloseStatus.Opened;
		}

		public void OnAnmHideComplete()
		{
			openCloseStatus = OpenCloseStatus.Closed;
			Debug.Log("OnAnmHideComplete");
			gameObject.SetActive(false);
		}

		public void CallItemIn(bool locked)
		{
			if (locked)
			{
				// Layer -1 with normalized time 0 restarts the clip from its first frame.
				animator.Play("miniPopCard_ScrollItemInLocked", -1, 0);
			}
			else
			{
				animator.Play("miniPopCard_ScrollItemIn", -1, 0);
			}
			prg.PlayOneShot(sfxMiniPopCardScroll);
		}

		public void CallItemOut()
		{
			animator.Play("miniPopCard_ScrollItemOut", -1, 0);
		}

		public void Show()
		{
			Debug.Log("Try Show MiniPopCard");
			if (!gameObject.activeSelf)
			{
				// The status check only rules out an inactive card that is still marked Opened.
				if (openCloseStatus == OpenCloseStatus.Closed || openCloseStatus == OpenCloseStatus.Hiding || openCloseStatus == OpenCloseStatus.Opening)
				{
				
					Debug.Log("Confirm Show MiniPopCard");
					gameObject.SetActive(true);
					openCloseStatus = OpenCloseStatus.Opening;
					animator.Play("miniPopCard_Show", -1, 0);
				}
			}
		}

		public void Hide(bool direct)
		{
			if (gameObject.activeSelf)
			{
				// A card that is already Hiding can still be cut short with direct, but it cannot
				// restart the hide clip.
				if (openCloseStatus == OpenCloseStatus.Opened || openCloseStatus == OpenCloseStatus.Opening || (openCloseStatus == OpenCloseStatus.Hiding && direct))
				{
					Debug.Log("Hide MiniPopCard");
					openCloseStatus = OpenCloseStatus.Hiding;
					if (direct)
					{
						openCloseStatus = OpenCloseStatus.Closed;
						gameObject.SetActive(false);
					}
					else
						animator.Play("miniPopCard_Hide", -1, 0);
				}
			}
			
		}
	}
}
