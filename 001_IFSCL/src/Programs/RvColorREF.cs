/*
 * A serializable Rv color entry: its type, its animation and four colors.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	[Serializable]
	public class RvColorREF
	{
		public RvColorType rvColor;
		public RvAnim animName;
		public Color texte;
		public Color texteOutline;
		public Color terre;
		public Color fond;
	}
}
