/*
 * Binds PrgSatHack to FSatHackPrefab, adding only a public CountdownUnit field.
 */
using IFSCL.UI;
using UnityEngine;

namespace IFSCL.Programs {

    public class PrgSatHack : ProgramsF<FSatHackPrefab> {

        public CountdownUnit CU_SatHack;
    }

}
