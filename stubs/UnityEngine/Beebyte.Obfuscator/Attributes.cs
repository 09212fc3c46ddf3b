// Stand-in for the Beebyte obfuscator asset's attributes: they mark names to leave unobfuscated; no obfuscation is done here.
using System;

namespace Beebyte.Obfuscator
{
    [AttributeUsage(AttributeTargets.All, Inherited = false)] public class SkipAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.All, Inherited = false)] public class SkipRenameAttribute : Attribute { }
}
