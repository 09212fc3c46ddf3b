/*
 * The scanner room's location manager; it keeps the scanner cabins and sets instance on Awake.
 */
using System.Collections.Generic;
using UnityEngine;

namespace IFSCL
{
	public class ScannerLocManager : LocManager
	{
		public static ScannerLocManager instance;

		public List<Scanographe3D> scanographes = new List<Scanographe3D>();

		void Awake()
		{
			instance = this;
		}
	}
}
