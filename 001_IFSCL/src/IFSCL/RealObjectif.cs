using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// A place of the real world that a character can head for, found by its object name.
	/// </summary>
	public class RealObjectif : MonoBehaviour
	{
		static readonly List<RealObjectif> objectifs = new List<RealObjectif>();

		public string nom;
		public string nomTraduit;

		void Awake()
		{
			objectifs.Add(this);
		}

		public static RealObjectif GetByName(string objectName)
		{
			return objectifs.FirstOrDefault(objectif => objectif.name == objectName);
		}
	}
}
