using UnityEngine;
using IFSCL.UI;

namespace IFSCL
{
	/// <summary>
	/// The canvas of the system world: the loading screens.
	/// </summary>
	public class SystemWorldCanvas : MonoBehaviour
	{
		public static SystemWorldCanvas instance;

		public LoadingScreen _loadingScreen;
		public GameObject _loadingScreenRoom;

		void Awake()
		{
			instance = this;
		}
	}
}
