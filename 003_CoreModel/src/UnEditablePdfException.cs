/*
 * Declares a serializable exception with no message or fields beyond those of Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Core.Model
{
    [Serializable]
    public class UnEditablePdfException : Exception
    {
        public UnEditablePdfException() { }

        /// <summary>
        /// Rebuilds the exception from serialized data, as [Serializable] exceptions need.
        /// </summary>
        protected UnEditablePdfException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context) { }
    }
}
