/*
 * Classifies macro lines as main, basic, simulation or merge; main is the default.
 */
using Beebyte.Obfuscator;

namespace IFSCL.Programs.Simulation
{
    public enum MacroLineType
    {
	    main,
	    basic,
	    simulation,
	    merge
    }
}
