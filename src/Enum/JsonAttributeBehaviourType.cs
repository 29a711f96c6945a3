/*
 * Bit flags for JSON attribute behaviours; each named value is a distinct bit.
 */
using System;

namespace CYDAVIK.JsonServices.V1.Enum
{
    [Flags]
    public enum JsonAttributeBehaviourType
    {
        None = 0x00,
        IgnoreSerialize = 0x01,
        IgnoreDeserialize = 0x02,
        Naming = 0x04
    }
}
