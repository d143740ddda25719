/*
 * Carries an ErrorCodes value alongside the message so callers can branch on the code. The two-
 * and three-argument constructors copy the message into ErrorMessage as well as passing it to the
 * base Exception.
 */
using System;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    /// <summary>
    /// """ Exception class for the independent enrollment device.
    /// """ It will encapsulate the error message of each device 
    /// </summary>
    [Serializable(), ComVisible(true), Guid("91E38173-5F52-4746-87E7-3EB8E040B14C")]
    public class IEDException : Exception
    {
        /// <summary>
        /// ErrorCode and ErrorMessage are marked NonSerialized, so they are not part of the
        /// serialized state.
        /// </summary>
        [NonSerialized]
        private ErrorCodes errorCode;
        public ErrorCodes ErrorCode
        {
            get
            {
                return errorCode;
            }
            set { errorCode = value; }
        }

        [NonSerialized]
        private string errorMessage;
        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            set { errorMessage = value; }
        }

        /// <summary>
        /// The parameterless constructor leaves ErrorCode at the enum's zero value and ErrorMessage
        /// null.
        /// </summary>
        public IEDException()
        {
        }

        /// <summary>
        /// Constructer
        /// </summary>
        public IEDException(string message, ErrorCodes errorCode)
            : base(message)
        {
            this.ErrorCode = errorCode;
            this.ErrorMessage = message;
        }

        public IEDException(string message, ErrorCodes errorCode, Exception innerException)
            : base(message, innerException)
        {
            this.ErrorCode = errorCode;
            this.ErrorMessage = message;
        }
    }
}
