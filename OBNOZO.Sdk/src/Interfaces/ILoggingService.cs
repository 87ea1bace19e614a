/*
 * Logging contract with four levels: error, information, warning and debug. Each level has a plain
 * overload and one that also takes an exception. Every call names a source, meaning the object
 * instance being logged, and passes a message with optional args to inject into it, so the values
 * travel separately from the text. The level is chosen by which method is called rather than by a
 * parameter.
 */
using System;
using OBNOZO.Sdk.Logging;

namespace OBNOZO.Sdk.Interfaces
{
    /// <summary>
    /// The exception parameter sits in different places: Error and Info take it first, before
    /// source, while Warning and Debug take it second, after source. When moving a call between
    /// levels, reorder the arguments. For Warning and Debug, an Exception in the second slot
    /// selects the exception overload because it cannot convert to string. For Error, an exception
    /// given after the message only lands in args. Because args is params, a call with no extra
    /// values passes an empty array.
    /// </summary>
    public interface ILoggingService
    {
        /// <summary>
        ///     Logs a error message.
        /// </summary>
        /// <param name="source">The name of the object instance being logged.</param>
        /// <param name="message">The message to show to the user.</param>
        /// <param name="args"> The arguments to be injected into the message.</param>
        /// <remarks>Will also log a debug message to assist with diagnosing problems in the code.</remarks>
        void Error(string source, string message, params object[] args);

        /// <summary>
        ///     Logs a error message.
        /// </summary>
        /// <param name="ex">The exception to be logged.</param>
        /// <param name="source">The name of the object instance being logged.</param>
        /// <param name="message">The message to show to the user.</param>
        /// <param name="args"> The arguments to be injected into the message.</param>
        /// <remarks>Will also log a debug message to assist with diagnosing problems in the code.</remarks>
        void Error(Exception ex, string source, string message, params object[] args);

        /// <summary>Logs an information message.</summary>
        /// Information messages should be used for messages that describe what's happening in the app.
        /// <param name="source">The name of the object instance being logged.</param>
        /// <param name="message">The message to show to the user.</param>
        /// <param name="args"> The arguments to be injected into the message.</param>
        void Info(string source, string message, params object[] args);

        /// <summary>Logs an information message.</summary>
        /// Information messages should be used for messages that describe what's happening in the app.
        /// <param name="ex">The exception to be logged.</param>
        /// <param name="source">The name of the object instance being logged.</param>
        /// <param name="message">The message to show to the user.</param>
        /// <param name="args"> The arguments to be injected into the message.</param>
        void Info(Exception ex, string source, string message, params object[] args);

        /// <summary>Logs a warning message.</summary>
        /// Warning messages should be used for messages that describe something that didn't work quite right, but it isn't an error.
        /// <param name="source">The name of the object instance being logged.</param>
        /// <param name="message">The message to show to the user.</param>
        /// <param name="args"> The arguments to be injected into the message.</param>
        /// <remarks>Will also log a debug message to assist with diagnosing problems in the code.</remarks>
        void Warning(string source, string message, params object[] args);

        /// <summary>Logs a warning message.</summary>
        /// Warning messages should be used for messages that describe something that didn't work quite right, but it isn't an error.
        /// <param name="source">The name of the object instance being logged.</param>
        /// <param name="ex">The exception to be logged.</param>
        /// <param name="message">The message to show to the user.</param>
        /// <param name="args"> The arguments to be injected into the message.</param>
        /// <remarks>Will also log a debug message to assist with diagnosing problems in the code.</remarks>
        void Warning(string source, Exception ex, string message, params object[] args);

        /// <summary>Logs a debug message.</summary>
        /// This is the default log level and should only be used to log messages for debugging purpose only.
        /// It wont be used by default, but will help to track down issues in the code.
        /// Therefore should also contain more detailed information.
        /// <param name="source">The name of the object instance being logged.</param>
        /// <param name="message">The message to show to the user.</param>
        /// <param name="args"> The arguments to be injected into the message.</param>
        void Debug(string source, string message, params object[] args);

        /// <summary>Logs a debug message.</summary>
        /// This is the default log level and should only be used to log messages for debugging purpose only.
        /// It wont be used by default, but will help to track down issues in the code.
        /// Therefore should also contain more detailed information.
        /// <param name="source">The name of the object instance being logged.</param>
        /// <param name="ex">The exception to be logged.</param>
        /// <param name="message">The message to show to the user.</param>
        /// <param name="args"> The arguments to be injected into the message.</param>
        void Debug(string source, Exception ex, string message, params object[] args);
    }
}
