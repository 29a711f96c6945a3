using System;

namespace CYDAVIK.JsonServices.V1.Exceptions
{
    /// <summary>
    /// Represents the exception that occur when there is an issue with serializtion JSON.
    /// </summary>
    public class JsonSerializationException : JsonException
    {
        /// <summary>
        /// Constructs and instantiate a new <see cref="JsonSerializationException"/>.
        /// </summary>
        /// <param name="message">a message that describe the error.</param>
        /// <param name="innerException">the exception that is the cause of the this exception.</param>
        public JsonSerializationException(string message, Exception innerException) 
            : base(message, innerException)
        { }
    }
}
