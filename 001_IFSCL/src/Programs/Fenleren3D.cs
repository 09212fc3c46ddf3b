/*
 * Adds an empty component; its Start does nothing and it holds no state.
 */
using UnityEngine;

using IFSCL.Database;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;
using IFSCL.UI;
using DG.Tweening;
using IFSCL.Save;
using EvdevoTools;

namespace IFSCL.Programs
{
public class Fenleren3D : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	
	}
}
}
