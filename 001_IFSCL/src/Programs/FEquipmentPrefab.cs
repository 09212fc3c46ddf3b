/*
 * Content type bound to PrgEquipment with only an empty constructor.
 */
using DG.Tweening;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;

namespace IFSCL.Programs {
    public class FEquipmentPrefab : FContentPrefab <PrgEquipment>
	{
		public FEquipmentPrefab (){}
    }
}
