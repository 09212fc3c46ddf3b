/*
 * Extension methods that read or set a UI graphic's alpha and give a graphic its own copy of its
 * material.
 */
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL
{
	/// <summary>
	/// Extension methods on UI graphics.
	/// </summary>
	public static class GraphicExtensions
	{
		public static void SetTransparency(this Graphic _graphic, float _alpha)
		{
			// Color is a struct, so the copy is changed and assigned back; editing the alpha alone
			// would not change the graphic.
			Color c = _graphic.color;
			c.a = _alpha;
			_graphic.color = c;
		}

		public static float GetTransparency(this Graphic _graphic)
		{
			return _graphic.color.a;
		}

		public static Material GetInstancedMaterial(this Graphic _graphic)
		{
			if (_graphic.material == null) return null;
			// Assigning a new copy means later edits to the returned material touch only this
			// graphic; each call makes another copy.
			_graphic.material = new Material(_graphic.material);
			return _graphic.material;
		}
	}
}
