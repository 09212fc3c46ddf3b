// Stand-in for Odin Serializer's attribute marking a field it serializes (placeholders wire such fields like the engine's serialized ones).
using System;

namespace Sirenix.Serialization
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class OdinSerializeAttribute : Attribute { }
}
