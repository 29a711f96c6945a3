/*
 * Property-only attribute that reports both the serialize and deserialize ignore flags.
 */
using CYDAVIK.JsonServices.V1.Enum;
using System;

namespace CYDAVIK.JsonServices.V1.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class JsonIgnoreAttribute : JsonAttribute
    {
        /// <summary>
        /// Combining the two flags gives the value 0x01 | 0x02 = 0x03.
        /// </summary>
        public override JsonAttributeBehaviourType BehaviourType => JsonAttributeBehaviourType.IgnoreSerialize | JsonAttributeBehaviourType.IgnoreDeserialize;
    }
}
