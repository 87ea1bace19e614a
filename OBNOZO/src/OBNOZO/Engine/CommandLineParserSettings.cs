/*
 * Holds the options a CommandLineParser reads: case sensitivity, mutual exclusivity and the writer
 * for help text. Values are set through constructors or write-only public properties and read back
 * only through internal getters, so outside code can configure but not query them. Every
 * constructor that omits case sensitivity sets it to true, while mutual exclusivity defaults to
 * false and the help writer to null.
 */
using System.IO;

namespace OBNOZO.Engine
{
    /// <summary>
    /// Represents the settings that a CommandLineParser can use.
    /// </summary>
    public sealed class CommandLineParserSettings
    {
        /// <summary>
        /// True by default through the chained constructors; the parser uses it when matching help
        /// switch names.
        /// </summary>
        private bool caseSensitive;
        /// <summary>
        /// Stays false unless a constructor taking it is used or the property is set.
        /// </summary>
        private bool mutuallyExclusive;
        /// <summary>
        /// Null unless supplied; a null writer turns off help output in the parser's two-argument
        /// ParseArguments.
        /// </summary>
        private TextWriter helpWriter;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineParserSettings"/> class.
        /// </summary>
        public CommandLineParserSettings() : this(true) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineParserSettings"/> class.
        /// </summary>
        /// <param name="caseSensitive">true to enforce case sensitive parsing of arguments; otherwise false.</param>
        public CommandLineParserSettings(bool caseSensitive)
        {
            // Goes through the property setter, the single write path for the flag.
            this.CaseSensitive = caseSensitive;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineParserSettings"/> class.
        /// </summary>
        /// <param name="helpWriter">Help message output.</param>
        public CommandLineParserSettings(TextWriter helpWriter) : this(true)
        {
            // The chained call has already set case sensitivity to true before the writer is
            // stored.
            this.HelpWriter = helpWriter;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineParserSettings"/> class.
        /// </summary>
        /// <param name="caseSensitive">true to enforce case sensitive parsing of arguments; otherwise false.</param>
        /// <param name="helpWriter">Help message output.</param>
        public CommandLineParserSettings(bool caseSensitive, TextWriter helpWriter)
        {
            this.CaseSensitive = caseSensitive;
            this.HelpWriter = helpWriter;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineParserSettings"/> class.
        /// </summary>
        /// <param name="caseSensitive">true to enforce case sensitive parsing of arguments; otherwise false.</param>
        /// <param name="mutuallyExclusive">true if command line options are mutually exclusive; otherwise false.</param>
        public CommandLineParserSettings(bool caseSensitive, bool mutuallyExclusive)
        {
            // The help writer is left null here, so the parser's default overload prints no help
            // text.
            this.CaseSensitive = caseSensitive;
            this.MutuallyExclusive = mutuallyExclusive;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandLineParserSettings"/> class.
        /// </summary>
        /// <param name="caseSensitive">true to enforce case sensitive parsing of arguments; otherwise false.</param>
        /// <param name="mutuallyExclusive">true if command line options are mutually exclusive; otherwise false.</param>
        /// <param name="helpWriter">Help message output.</param>
        public CommandLineParserSettings(bool caseSensitive, bool mutuallyExclusive, TextWriter helpWriter)
        {
            this.CaseSensitive = caseSensitive;
            this.MutuallyExclusive = mutuallyExclusive;
            this.HelpWriter = helpWriter;
        }

        /// <summary>
        /// Internal read access paired with the write-only CaseSensitive property.
        /// </summary>
        internal bool GetCaseSensitive()
        {
            return this.caseSensitive;
        }
        /// <summary>
        /// When set to true, tells the parser to perform strict parsing
        /// using case discrimination.
        /// </summary>
        public bool CaseSensitive
        {
            set { this.caseSensitive = value; }
        }

        /// <summary>
        /// Internal read access paired with the write-only MutuallyExclusive property.
        /// </summary>
        internal bool GetMutuallyExclusive()
        {
            return this.mutuallyExclusive;
        }
        /// <summary>
        /// When set to true, tells the parser that options are mutually exclusive
        /// and parsing should stop as soon as one required option is set.
        /// </summary>
        public bool MutuallyExclusive
        {
            set { this.mutuallyExclusive = value; }
        }

        /// <summary>
        /// Returns whatever was last assigned, including null.
        /// </summary>
        internal TextWriter GetHelpWriter()
        {
            return this.helpWriter;
        }
        /// <summary>
        /// Gets or sets a <see cref="TextWriter"/> used as the default
        /// for all built in help display methods.
        /// </summary>
        public TextWriter HelpWriter
        {
            // Only a setter exists; reads go through the internal GetHelpWriter.
            set { this.helpWriter = value; }
        }
    }
}
