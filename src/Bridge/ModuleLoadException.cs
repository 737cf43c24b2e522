/*
 * Exception thrown when the mixed C++ module fails to load. Nested holds the message for a second
 * failure that happens during cleanup. The protected constructor lets serialization rebuild this
 * [Serializable] type.
 */
#pragma warning disable 1591

#region

using System;
using System.Runtime.Serialization;

#endregion

namespace Bridge {
    [Serializable]
    internal class ModuleLoadException : Exception {
        public const string Nested =
            "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        #region Constructors (3) 

        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context) {}

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) {}

        public ModuleLoadException(string message) : base(message) {}

        #endregion
    }
}
