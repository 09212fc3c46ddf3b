using System;
using System.Collections.Generic;
using UnityEngine;
using IFSCL.Programs;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	/// <summary>
	/// An attack XANA runs from a tower it holds; it lasts while XANA holds the tower.
	/// </summary>
	public class TowerAttack
	{
		public static string nextHealthDestabilize;
		internal static readonly List<TowerAttack> liste = new List<TowerAttack>();
		internal static float assaultDelay = 600f;

		public TowerAttackType typeAttaque;
		public Tour tourLink;
		public MainTimer T_lastChance;
		public int cR_secondes;
		public float cR_milisecondes;
		public bool recyclable;

		internal float startTime = Time.time;

		public static void ForceNextAssaultTimeTo(int _seconds)
		{
			if (Camps.xana != null) Camps.xana.nextAttackTime = Time.time + _seconds;
		}

		public string GetNom()
		{
			return typeAttaque.ToString();
		}

		public TimeSpan GetSpanTime_TillNextReuse()
		{
			float _left = Camps.xana != null ? Camps.xana.nextAttackTime - Time.time : 0f;
			return TimeSpan.FromSeconds(Mathf.Max(0f, _left));
		}

		/// <summary>
		/// Attacks that damage the supercomputer straight from the tower.
		/// </summary>
		public bool IsDirectAttack()
		{
			return typeAttaque == TowerAttackType.DIGITAL_SEA || typeAttaque == TowerAttackType.HYDRO_ANNIHILATION || typeAttaque == TowerAttackType.ABSOLUTE_VIRUS;
		}

		public bool IsIndirectAttack()
		{
			return typeAttaque != TowerAttackType.none && !IsDirectAttack();
		}
	}
}
