using TMPro;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A line of the factory map's legend: an element type and its name.
	/// </summary>
	public class LegendFactoryElementBloc : MonoBehaviour
	{
		public ElementTypes elementType;
		public TextMeshProUGUI nameTXT;

		public void SetValues(ElementTypes elementType)
		{
			this.elementType = elementType;
			nameTXT.text = MSG.GetWord(elementType.ToString());
		}
	}
}
