using System;
using UnityEngine;

namespace IFSCL.Programs.Monitor
{
	public class TracePoints : MonoBehaviour
	{
		static void SetColor(Transform _point, Color _color)
		{
			UnityEngine.UI.Graphic g = _point.GetComponent<UnityEngine.UI.Graphic>();
			if (g != null)
			{
				g.color = _color;
			}
		}

		public Transform GetPoint(int pourcent)
		{
			int count = transform.childCount;
			return count == 0 ? transform : transform.GetChild(Mathf.Clamp(pourcent * count / 100, 0, count - 1));
		}

		public void UpdateColors(int pourcent)
		{
			for (int i = 0; i < transform.childCount; i++)
			{
				SetColor(transform.GetChild(i), i * 100 < pourcent * transform.childCount ? Color.red : Color.white);
			}
		}

		public void SetAllRed()
		{
			UpdateColors(100);
		}

		public void SetAllWhite()
		{
			UpdateColors(0);
		}
	}
}
