/*
 * Wraps Json.NET writing and parsing behind IJsonService and turns every failure into the
 * project's serialization or deserialization exception. One settings object, and a serializer
 * built from it, share a contract resolver over the interface-to-concrete map, so text-based and
 * JToken-based calls resolve types the same way. Mapping a type rebuilds that resolver on both.
 */
using CYDAVIK.JsonServices.V1.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace CYDAVIK.JsonServices.V1
{
    /// <summary>
    /// The JSON service over Newtonsoft.Json; its one settings object serves every member.
    /// </summary>
    public class JsonService : IJsonService
    {
        private readonly Dictionary<Type, Type> _interopTypes = new Dictionary<Type, Type>();
        private readonly JsonSerializerSettings _settings;
        private readonly JsonSerializer _serializer;

        public JsonService()
        {
            _settings = new JsonSerializerSettings { ContractResolver = new JsonContractResolver(_interopTypes) };
            _serializer = JsonSerializer.Create(_settings);
        }

        public string Serialize(object @object) => Serializing(() => JsonConvert.SerializeObject(@object, _settings));
        /// <summary>
        /// Parsing goes through the typed path as a JToken, so malformed text raises
        /// JsonDeserializationException; the token then carries the shared serializer for later
        /// conversions.
        /// </summary>
        public IDynamicObject Deserialize(string json) => new JsonDynamicObject(Deserialize<JToken>(json), _serializer);
        public object Deserialize(string json, Type objectType) => Deserializing(() => JsonConvert.DeserializeObject(json, objectType, _settings));
        public T Deserialize<T>(string json) => (T)Deserialize(json, typeof(T));
        public IDynamicObject FromObject(object @object) => Serializing(() => new JsonDynamicObject(JToken.FromObject(@object, _serializer), _serializer));
        public void MapInteropType<TInferface, TConcrete>() where TConcrete : TInferface => MapInteropType(typeof(TInferface), typeof(TConcrete));

        public void MapInteropType(Type tInterface, Type tConcrete)
        {
            _interopTypes[tInterface] = tConcrete;
            // A fresh resolver replaces the old one because resolvers cache the contracts they
            // build, and a type resolved before this mapping would keep its unmapped contract.
            // Serialize and Deserialize read the settings, while FromObject and dynamic objects
            // use the serializer, so both get the new resolver.
            _serializer.ContractResolver = _settings.ContractResolver = new JsonContractResolver(_interopTypes);
        }

        /// <summary>
        /// Any exception is rethrown as the project exception, keeping its message and the original
        /// as the inner exception.
        /// </summary>
        private static T Serializing<T>(Func<T> work)
        {
            try
            {
                return work();
            }
            catch (Exception e)
            {
                throw new Exceptions.JsonSerializationException(e.Message, e);
            }
        }

        internal static T Deserializing<T>(Func<T> work)
        {
            try
            {
                return work();
            }
            catch (Exception e)
            {
                throw new Exceptions.JsonDeserializationException(e.Message, e);
            }
        }
    }
}
