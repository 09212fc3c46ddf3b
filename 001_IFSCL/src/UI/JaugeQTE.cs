using UnityEngine;

namespace IFSCL.UI
{
	/// <summary>
	/// Quick time event gauge of the com buttons: while shown, a cursor sweeps the gauge back and
	/// forth; a click is good when the cursor is inside the good zone.
	/// </summary>
	public class JaugeQTE : MonoBehaviour
	{
		/// <summary>Sweeps of the whole gauge a second.</summary>
		public float speed = 1.5f;
		/// <summary>The good zone, in fractions of the gauge.</summary>
		public float goodMin = 0.4f, goodMax = 0.6f;
		/// <summary>The cursor drawn on the gauge (optional).</summary>
		public RectTransform cursor;

		/// <summary>Where the cursor is, 0 to 1.</summary>
		public float position;
		float shownSince;

		private void OnEnable()
		{
			shownSince = Time.time;
			position = 0f;
		}

		private void Update()
		{
			position = Mathf.PingPong((Time.time - shownSince) * speed, 1f);
			if (cursor != null)
			{
				cursor.anchorMin = new Vector2(position, cursor.anchorMin.y);
				cursor.anchorMax = new Vector2(position, cursor.anchorMax.y);
			}
		}

		public bool isGood()
		{
			return position >= goodMin && position <= goodMax;
		}
	}
}
