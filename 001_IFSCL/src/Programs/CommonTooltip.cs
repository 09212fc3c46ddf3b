using IFSCL.RealWorld;
using TMPro;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Tooltip shown inside a window or on a desk, with an optional help link.
	/// </summary>
	public class CommonTooltip : MonoBehaviour
	{
		public TextMeshProUGUI contentTXT;
		public TextMeshProUGUI linkTXT;
		public GameObject helpButton;
		public ReadmeCat helpCat = ReadmeCat.none;

		public void Display()
		{
			gameObject.SetActive(true);
			transform.SetAsLastSibling();
		}

		public void Display(string _content, ReadmeCat _cat = ReadmeCat.none)
		{
			contentTXT.text = _content;
			SetupHelp(_cat);
			Display();
		}

		public void Display(RectTransform _target, Vector3 _offset, string _content)
		{
			transform.position = _target.position + _offset;
			Display(_content);
		}

		/// <summary>
		/// A one-line tooltip shows its first line only.
		/// </summary>
		public void Display(Vector3 _pos, Vector3 _offset, string _content, bool _oneLine)
		{
			transform.position = _pos + _offset;
			contentTXT.maxVisibleLines = _oneLine ? 1 : 99999;
			Display(_content);
		}

		/// <summary>
		/// The desk's tooltip goes onto the screen of the desk of _os, with its help category and
		/// its link.
		/// </summary>
		public void DisplayForPupître(Vector3 _pos, Vector3 _offset, string _content, OSTarget _os, ReadmeCat _cat, bool _oneLine, string _link)
		{
			transform.SetParent(Pupitre.GetByOS(_os).windowContainer.transform, true);
			linkTXT.text = _link;
			linkTXT.gameObject.SetActive(_link != "");
			Display(_pos, _offset, _content, _oneLine);
			SetupHelp(_cat);
		}

		/// <summary>
		/// The help button shows only when the tooltip links to a readme category.
		/// </summary>
		public void SetupHelp(ReadmeCat _cat)
		{
			helpCat = _cat;
			helpButton.SetActive(_cat != ReadmeCat.none);
		}

		public void Hide(bool direct = false)
		{
			gameObject.SetActive(false);
		}
	}
}
