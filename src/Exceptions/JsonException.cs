using System;

namespace CYDAVIK.JsonServices.V1.Exceptions
{
    /// <summary>
    /// Represents an exception that occur as a results of a json operation.
    /// </summary>
    public class JsonException : Exception
    {
        /// <summary>
        /// Constructs a news <see cref="JsonException"/>.
        /// </summary>
        /// <param name="message">a message that describe the error.</param>
        /// <param name="innerException">the exception that is the cause of this exception.</param>
        public JsonException(string message, Exception innerException) 
            : base(message, innerException)
        { }

    }
}
