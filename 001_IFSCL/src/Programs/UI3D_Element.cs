/*
 * Base for 3D UI elements; its three raycast mouse hooks are virtual and do nothing unless
 * overridden.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class UI3D_Element : MonoBehaviour
	{
		public virtual void OnMouseDownRaycast(bool isDoubleClick, bool isRight, bool isLeft)
		{
		}

		public virtual void OnMouseOverRaycast()
		{
		}

		public virtual void OnMouseExitRaycast()
		{
		}
	}
}
