/*
 * Exception for connection-string parameter errors. It offers the usual constructors, one that
 * builds its message with string.Format from a format and arguments, and the protected
 * serialization constructor that goes with the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;

namespace Solvelio.DataAccessLayer
{
    [Serializable]
    public class ParameterException : Exception
    {

        public ParameterException()
            //do nothing
            { }

        public ParameterException(string message) : base(message) { }

        public ParameterException(string message, params object[] args): this(string.Format(message, args)) { }

        protected ParameterException(SerializationInfo info, StreamingContext context) : base(info, context)
        {}
      
        public ParameterException(string message, Exception innerException) : base(message, innerException)
        {}
    }
}
