/*
 * Thrown when cleaning up after a failed module load fails too. The message and inner exception
 * are the primary failure's; NestedException is the one raised during cleanup, or null when what
 * was thrown was no Exception.
 */
#pragma warning disable 1591

#region

using System;

#endregion

namespace Bridge {
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException {
        public Exception NestedException { get; }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException) {
            NestedException = nestedException;
        }
    }
}
