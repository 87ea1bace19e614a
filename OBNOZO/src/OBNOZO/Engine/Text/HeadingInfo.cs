/*
 * Produces a program heading from a required name and an optional version, and writes messages
 * under the program name to a given writer, standard output or standard error. ToString builds the
 * heading text on demand. Written messages use only the name, not the version.
 */
using System;
using System.IO;
using System.Text;

namespace OBNOZO.Engine.Text
{
    /// <summary>
    /// Represents program heading information.
    /// </summary>
    public class HeadingInfo
    {
        private readonly string programName;
        private readonly string _version;

        /// <summary>
        /// Initializes a new instance of the <see cref="HeadingInfo"/> class.
        /// </summary>
        /// <param name="programName">Name of the program.</param>
        public HeadingInfo(string programName)
            : this(programName, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HeadingInfo"/> class.
        /// </summary>
        /// <param name="programName">Name of the program.</param>
        /// <param name="version">The version.</param>
        public HeadingInfo(string programName, string version)
        {
            ArgumentGuard.RequireNotEmpty(programName, "programName");

            this.programName = programName;
            _version = version;
        }

        public override string ToString()
        {
            // A null or empty version is treated as absent, so name "Tool" with version "2.1"
            // gives "Tool 2.1", and "Tool" alone gives "Tool" with no trailing space. The capacity
            // adds one for that space.
            bool hasVersion = !String.IsNullOrEmpty(_version);
            var sb = new StringBuilder(programName.Length + (!hasVersion ? 0 : _version.Length + 1));

            sb.Append(programName);

            if (hasVersion)
            {
                sb.Append(' ');
                sb.Append(_version);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="HeadingInfo"/> to <see cref="System.String"/>.
        /// </summary>
        /// <param name="info">The heading information.</param>
        /// <returns>The result of the conversion.</returns>
        public static implicit operator string(HeadingInfo info)
        {
            // A null info throws NullReferenceException here instead of converting to null.
            return info.ToString();
        }

        /// <summary>
        /// Writes the program name followed by the message to the given writer.
        /// </summary>
        public void WriteMessage(string message, TextWriter writer)
        {
            ArgumentGuard.RequireNotEmpty(message, "message");
            ArgumentGuard.RequireNotNull(writer, "writer");

            // The output is the program name, a line break, then the message, and WriteLine adds
            // the final line break. The extra capacity of two covers a CR LF newline.
            var sb = new StringBuilder(programName.Length + message.Length + 2);

            sb.Append(programName);
            sb.Append(Environment.NewLine);
            sb.Append(message);

            writer.WriteLine(sb.ToString());
        }

        public void WriteMessage(string message)
        {
            // Delegates to the writer overload, so the same empty-message check applies.
            WriteMessage(message, Console.Out);
        }

        public void WriteError(string message)
        {
            WriteMessage(message, Console.Error);
        }
    }
}
