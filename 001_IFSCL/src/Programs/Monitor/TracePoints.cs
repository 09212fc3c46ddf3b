using System;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs.Monitor
{
	/// <summary>
	/// The points of a course on a monitor, its children in order. A course covers a band of 25
	/// percent: the points behind the given percent are white, those ahead red.
	/// </summary>
	public class TracePoints : MonoBehaviour
	{
		const int band = 25;

		public Transform GetPoint(int pourcent)
		{
			if (transform.childCount == 0) return null;
			return transform.GetChild(GetIndex(pourcent));
		}

		public void UpdateColors(int pourcent)
		{
			int reached = GetIndex(pourcent);
			for (int i = 0; i < transform.childCount; i++)
				SetColor(transform.GetChild(i), i <= reached ? Color.white : Color.red);
		}

		public void SetAllRed()
		{
			for (int i = 0; i < transform.childCount; i++)
				SetColor(transform.GetChild(i), Color.red);
		}

		public void SetAllWhite()
		{
			for (int i = 0; i < transform.childCount; i++)
				SetColor(transform.GetChild(i), Color.white);
		}

		int GetIndex(int pourcent)
		{
			return Mathf.Clamp(pourcent * transform.childCount / band, 0, transform.childCount - 1);
		}

		static void SetColor(Transform point, Color color)
		{
			Graphic graphic = point.GetComponent<Graphic>();
			if (graphic != null) graphic.color = color;
		}
	}
}
