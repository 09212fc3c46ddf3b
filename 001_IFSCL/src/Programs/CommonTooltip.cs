using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Tooltip shown inside a window or on a desk, with an optional help link.
	/// </summary>
	public class CommonTooltip : MonoBehaviour
	{
		public void Display()
		{
			throw new NotImplementedException("CommonTooltip.Display");
		}

		public void Display(string _content, ReadmeCat _cat = ReadmeCat.none)
		{
			throw new NotImplementedException("CommonTooltip.Display");
		}

		public void Display(RectTransform _target, Vector3 _offset, string _content)
		{
			throw new NotImplementedException("CommonTooltip.Display");
		}

		public void Display(Vector3 _pos, Vector3 _offset, string _content, bool _oneLine)
		{
			throw new NotImplementedException("CommonTooltip.Display");
		}

		public void DisplayForPupître(Vector3 _pos, Vector3 _offset, string _content, OSTarget _os, ReadmeCat _cat, bool _oneLine, string _link)
		{
			throw new NotImplementedException("CommonTooltip.DisplayForPupître");
		}

		public void SetupHelp(ReadmeCat _cat)
		{
			throw new NotImplementedException("CommonTooltip.SetupHelp");
		}

		public void Hide(bool direct = false)
		{
			throw new NotImplementedException("CommonTooltip.Hide");
		}
	}
}
