/*
 * Gives Json.NET contracts that honour the project's JsonAttribute flags and that replace any
 * mapped interface with its concrete type. JsonService builds it over its own type map, so every
 * contract lookup checks the current mappings. Each property's flags are applied when Json.NET
 * builds that property.
 */
using CYDAVIK.JsonServices.V1.Attributes;
using CYDAVIK.JsonServices.V1.Enum;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CYDAVIK.JsonServices.V1
{
    /// <summary>
    /// Applies each property's JsonAttribute flags and creates the type mapped to an interface.
    /// </summary>
    internal class JsonContractResolver : DefaultContractResolver
    {
        private readonly Dictionary<Type, Type> _interopTypes;

        public JsonContractResolver(Dictionary<Type, Type> interopTypes) => _interopTypes = interopTypes;

        /// <summary>
        /// The requested type is looked up first, so once IShape is mapped to Shape, a root or
        /// property of type IShape gets Shape's contract and Json.NET can create an instance of it.
        /// </summary>
        public override JsonContract ResolveContract(Type type) => base.ResolveContract(_interopTypes.TryGetValue(type, out var concrete) ? concrete : type);

        protected override Newtonsoft.Json.Serialization.JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            // Flags from several JsonAttributes on one member add up; if more than one renames the
            // property, the last one returned wins.
            foreach (var attribute in member.GetCustomAttributes<JsonAttribute>())
            {
                var behaviour = attribute.BehaviourType;
                if (behaviour.HasFlag(JsonAttributeBehaviourType.IgnoreSerialize))
                {
                    property.ShouldSerialize = _ => false;
                }
                if (behaviour.HasFlag(JsonAttributeBehaviourType.IgnoreDeserialize))
                {
                    property.ShouldDeserialize = _ => false;
                }
                if (behaviour.HasFlag(JsonAttributeBehaviourType.Naming) && attribute is Attributes.JsonProperty named)
                {
                    property.PropertyName = named.Name;
                }
            }
            return property;
        }
    }
}
