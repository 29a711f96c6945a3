/*
 * Result of untyped deserialization that converts to a given type or reads one named property.
 */
using System;

namespace CYDAVIK.JsonServices.V1.Interfaces
{
    public interface IDynamicObject
    {
        T ToObject<T>();
        object ToObject(Type type);
        T GetValue<T>(string propertyName);
    }
}
