/*
 * Skid transition modes; nothing has value zero and is the default, followed by embarquement,
 * debarquement, translation and detranslation.
 */
using IFSCL.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using Beebyte.Obfuscator;
using Sirenix.OdinInspector;
using DG.Tweening;
using PathCreation;
using PathCreation.Examples;
using Sirenix.Serialization;

namespace IFSCL.Programs
{
    public enum SkidTransMode
    {
	    nothing,
	    embarquement,
	    debarquement,
	    translation,
	    detranslation,
    }
}
