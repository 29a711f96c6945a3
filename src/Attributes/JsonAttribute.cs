/*
 * Base attribute exposing a flags value describing the JSON handling of its target.
 */
using CYDAVIK.JsonServices.V1.Enum;
using System;

namespace CYDAVIK.JsonServices.V1.Attributes
{
    public class JsonAttribute : Attribute
    {
        public virtual JsonAttributeBehaviourType BehaviourType => JsonAttributeBehaviourType.None;
    }
}
