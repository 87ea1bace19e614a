/*
 * Exception for argument-parsing failures; all constructors are internal, so only this assembly
 * creates it, and the serialization constructor supports its Serializable marking.
 */
using System;
using System.Runtime.Serialization;

namespace OBNOZO.Engine
{
    /// <summary>
    /// The exception that is thrown when the CommandLineParser fails while parsing argument values.
    /// </summary>
    [Serializable]
    public sealed class CommandLineParserException : Exception
    {
        internal CommandLineParserException()
        { }

        internal CommandLineParserException(string message)
            : base(message)
        { }

        internal CommandLineParserException(string message, Exception inner)
            : base(message, inner)
        { }

        internal CommandLineParserException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
