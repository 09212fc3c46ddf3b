using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// A scene component reached through Instance: the one in the scene, else one made on first use.
	/// </summary>
	public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null) instance = FindObjectOfType<T>();
				if (instance == null) instance = new GameObject(typeof(T).Name).AddComponent<T>();
				return instance;
			}
		}
	}
}
