/*
 * Binds PrgJeremification to its window prefab and adds no members of its own.
 */
using UnityEngine;

namespace IFSCL.Programs
{
    public class FJeremificationPrefab : FContentPrefab<PrgJeremification> {
		
	}
}
