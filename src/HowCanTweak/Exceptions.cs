/*
 * Defines two serializable exception types. One carries a message and an optional inner exception.
 * The other has only a parameterless public constructor, so it reports the base Exception's
 * default message. Both keep the protected serialization constructor, which lets the runtime
 * rebuild them after serialization, for example when they cross an AppDomain boundary.
 */
using System;
using System.Runtime.Serialization;

namespace HowCanTweak
{
    [Serializable]
    class StringToHkByteConversionException : Exception
    {
        protected StringToHkByteConversionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        public StringToHkByteConversionException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        public StringToHkByteConversionException(string message)
            : base(message)
        {

        }
    }

    /// <summary>
    /// This exception is raised if you try using the OpenMP version of this plugin with
    /// multiple appdomains (which doesn't work)
    /// </summary>
    [Serializable]
    class OpenMPWithMultipleAppdomainsException : Exception
    {
        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        public OpenMPWithMultipleAppdomainsException()
        {

        }
    }
}
