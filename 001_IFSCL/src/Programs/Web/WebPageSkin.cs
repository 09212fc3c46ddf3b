/*
 * Four web page skins; YIPPEE has value zero and is the default.
 */
using UnityEngine;
using Beebyte.Obfuscator;
using DG.Tweening;
using Sirenix.OdinInspector;
using IFSCL.SpriteColorFX;

namespace IFSCL.Programs.Web
{
    public enum WebPageSkin
    {
	    YIPPEE,
	    KIWI,
	    PENGO,
	    SISSI
    }
}
