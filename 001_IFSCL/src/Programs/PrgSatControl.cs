/*
 * Binds PrgSatControl to FSatControlPrefab, adding nothing to its ProgramsF base.
 */
using IFSCL.Database;
using IFSCL.UI;
using UnityEngine;

namespace IFSCL.Programs {
    public class PrgSatControl : ProgramsF<FSatControlPrefab> {
        
    }
}
