/*
 * Holds a JToken and the serializer it should use, and converts either the whole token or one
 * named property on demand, running each conversion inside JsonService.Deserializing.
 */
using CYDAVIK.JsonServices.V1.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace CYDAVIK.JsonServices.V1
{
    /// <summary>
    /// A loosely typed JSON value, converted through the serializer of the service that returned it.
    /// </summary>
    internal class JsonDynamicObject : IDynamicObject
    {
        private readonly JToken _token;
        private readonly JsonSerializer _serializer;

        public JsonDynamicObject(JToken token, JsonSerializer serializer)
        {
            _token = token;
            _serializer = serializer;
        }

        public T ToObject<T>() => (T)ToObject(typeof(T));
        public object ToObject(Type type) => JsonService.Deserializing(() => _token.ToObject(type, _serializer));
        /// <summary>
        /// A property that the token lacks gives default(T) without calling the serializer, so
        /// GetValue&lt;int&gt;("missing") returns 0.
        /// </summary>
        public T GetValue<T>(string propertyName) => JsonService.Deserializing(() => _token[propertyName] is JToken value ? value.ToObject<T>(_serializer) : default(T));
    }
}
