/*
 * Contract for writing objects as JSON text and reading text back as a dynamic object or a
 * requested type.
 */
using System;

namespace CYDAVIK.JsonServices.V1.Interfaces
{
    public interface IJsonService
    {
        string Serialize(object @object);
        IDynamicObject Deserialize(string json);
        object Deserialize(string json, Type objectType);
        T Deserialize<T>(string json);
        IDynamicObject FromObject(object @object);
        /// <summary>
        /// The constraint requires TConcrete to be assignable to TInferface.
        /// </summary>
        void MapInteropType<TInferface, TConcrete>() where TConcrete : TInferface;
        void MapInteropType(Type tInterface, Type tConcrete);
    }
}
