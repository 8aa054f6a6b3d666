using System.Runtime.Serialization;

namespace JALLAZO.Utils.Exceptions
{
    /// <summary>
    /// Custom exception.
    /// </summary>
    [DataContract]
    public class CustomException
    {
        /// <summary>
        /// True if the exception is valid.
        /// </summary>
        [DataMember]
        public bool IsOperationValid { get; private set; }

        /// <summary>
        /// Custom error code.
        /// </summary>
        [DataMember]
        public string ErrorCode { get; set; }

        /// <summary>
        /// Exception message.
        /// </summary>
        [DataMember]
        public string ExceptionMessage { get; set; }

        /// <summary>
        /// Exception details.
        /// </summary>
        [DataMember]
        public string ExceptionDetails { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="details">Exception details.</param>
        /// <param name="statusCode">Exception code.</param>
        public CustomException(string message, string details, string statusCode)
        {
            // The message constructor always marks the operation invalid, while the parameterless
            // one marks it valid.
            this.IsOperationValid = false;
            this.ExceptionMessage = message;
            this.ExceptionDetails = details;
            this.ErrorCode = statusCode;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CustomException() : this(true)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="isValid">True to valid the exception valid.</param>
        public CustomException(bool isValid)
        {
            // The JSON reader does not run constructors, so a deserialized instance takes
            // IsOperationValid only from the payload, false if the field is absent.
            this.IsOperationValid = isValid;
        }
    }
}
