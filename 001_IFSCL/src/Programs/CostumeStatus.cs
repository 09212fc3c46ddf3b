/*
 * Names the stages of a costume in declared order, from none to extrapolated; none has value zero,
 * so an unset field reads as none.
 */
using Sirenix.Serialization;
using UnityEngine;

namespace IFSCL.Programs
{
    public enum CostumeStatus
    {
        none,
        setupLoaded,
        feedingData,
        generated,
        readyForExtrapolation,
        extrapolating,
        extrapolated,
    }
}
