/*
 * Declares the BtnTransfTarget enum, listing four target values in fixed order.
 */
using UnityEngine;

namespace IFSCL.Programs {
public enum BtnTransfTarget { transfMove, scanners, link, connexionLyoko }
}
