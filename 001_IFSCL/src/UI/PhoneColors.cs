/*
 * Four phone color states; lyoko, not normal, has value zero and is the default of an unset field.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Beebyte.Obfuscator;
using UnityEngine.SceneManagement;
using Sirenix.Serialization;

namespace IFSCL.UI
{
    public enum PhoneColors
    {
	    lyoko,
	    blocked,
	    dead,
	    normal
    }
}
