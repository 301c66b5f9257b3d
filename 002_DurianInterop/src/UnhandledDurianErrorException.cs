/*
 * Defines a serializable exception for errors left unhandled in Durian, with constructors for a
 * default text, a given message, a message plus origin, or a wrapped inner exception.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;
using System.Management;
using System.Runtime.Serialization;

#pragma warning disable

#region Attributes.General.3.2.21.429#Interop

namespace Durian.Interop
{
    [System.Serializable]
    public sealed class UnhandledDurianErrorException : Exception
    {
        public UnhandledDurianErrorException()
        : this("An error wasn't handled in Durian.")
        {
        }

        public UnhandledDurianErrorException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Both strings are merged into one invariant-culture message. A literal null second
        /// argument would be ambiguous with the Exception overload.
        /// </summary>
        public UnhandledDurianErrorException(string message, string origin)
            : base(string.Format(CultureInfo.InvariantCulture, "An error occurred in Durian. Message: {0}. Origin: {1}", message, origin))
        {
        }

        public UnhandledDurianErrorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Private because the class is sealed; serialization uses it to rebuild the exception.
        /// </summary>
        private UnhandledDurianErrorException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }
    }
}

#endregion
