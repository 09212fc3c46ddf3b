/*
 * Declares an empty Unity component with no fields or behaviour.
 */
using DG.Tweening;
using IFSCL.RealWorld;
using UnityEngine;
using UnityEngine.Playables;


namespace IFSCL.Programs
{
    public class TransporteurGuide : MonoBehaviour
    {

    }
}
