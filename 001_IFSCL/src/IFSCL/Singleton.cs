using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// A scene component reached through Instance: the one in the scene.
	/// </summary>
	public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null) instance = FindObjectOfType<T>();
				return instance;
			}
		}
	}
}
