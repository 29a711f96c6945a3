using System;

namespace CYDAVIK.JsonServices.V1.Exceptions
{
    /// <summary>
    /// Represents the exception thrown when there is an issue with deserializing JSON.
    /// </summary>
    public class JsonDeserializationException : JsonException
    {
        /// <summary>
        /// Constructs and instantiates a new json deserialization exception.
        /// </summary>
        /// <param name="message">a message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the this exception.</param>
        public JsonDeserializationException(string message, Exception innerException) 
            : base(message, innerException)
        { }
    }
}
