/*
 * Binds command-line arguments to the public members of an options object, with optional help
 * handling. ParseArguments first looks for a help method on the options object. If one exists and
 * a help writer is available, a matching help switch or any strict-parse failure writes the help
 * text and yields false. Otherwise the strict parser walks the arguments once: each recognised
 * option consumes its own value, free-standing values go to a value-list collector, and at the end
 * the option map decides whether the result is valid. Case sensitivity for the help check comes
 * from the shared settings object.
 */
using System;
using System.IO;

namespace OBNOZO.Engine
{
    /// <summary>
    /// Provides methods for parsing command-line arguments.
    /// </summary>
    public class CommandLineParser : ICommandLineParser
    {
        /// <summary>
        /// Shared by every parse on this instance; its case-sensitivity flag drives help matching
        /// and its help writer is the default for the two-argument overload.
        /// </summary>
        private CommandLineParserSettings settings;

        /// <summary>
        /// Initializes a new instance of CommandLineParser.
        /// </summary>
        public CommandLineParser()
        {
            // Default settings are case sensitive with no help writer, so the two-argument
            // ParseArguments skips help detection on an instance built this way.
            settings = new CommandLineParserSettings();
        }

        /// <summary>
        /// Initializes a new instance of CommandLineParser.
        /// </summary>
        /// <param name="settings"></param>
        public CommandLineParser(CommandLineParserSettings settings)
        {
            ArgumentGuard.RequireNotNull(settings, EncodedStringLoader.DecryptString(2070481756));
            this.settings = settings;
        }

        /// <summary>
        /// Parses an array of strings and assigns compatible values to
        /// public, instantiable fields of an object.
        /// </summary>
        /// <param name="args">String array to parse.</param>
        /// <param name="options">Target instance to set public fields with derived attributes.</param>
        /// <returns>
        /// True if all mandatory options are found. If <paramref name="options"/> exposes a property tagged with <see cref="HelpOptionAttribute"/>
        /// and it's value is true, it returns false.
        /// </returns>
        public virtual bool ParseArguments(string[] args, object options)
        {
            // A null help writer from the settings sends the call straight to strict parsing,
            // skipping help detection.
            return ParseArguments(args, options, this.settings.GetHelpWriter());
        }

        /// <summary>
        /// Parses an array of strings and assigns compatible values to
        /// public, instantiable fields of an object.
        /// </summary>
        /// <param name="args">String array to parse.</param>
        /// <param name="options">Target instance to be set with values derived from command line.</param>
        /// <param name="helpWriter">Target <see cref="TextWriter"/> instance to be used for output. You can pass in null to discard text output.</param>
        /// <returns>
        /// True if all mandatory options are found and no specified HelpOption exists. If <paramref name="options"/> exposes a property tagged with <see cref="HelpOptionAttribute"/>
        /// and it's value is true, it returns false.
        /// </returns>
        public virtual bool ParseArguments(string[] args, object options, TextWriter helpWriter)
        {
            ArgumentGuard.RequireNotNull(args, EncodedStringLoader.DecryptString(2070531708));
            ArgumentGuard.RequireNotNull(options, EncodedStringLoader.DecryptString(2070531703));
            var pair = AttributeReflectionHelpers.FindMethodAttributePair<HelpOptionAttribute>(options);
            // Help handling needs both a help method on the options and a writer; if either is
            // missing, parsing falls through to the strict parse below.
            if (pair != null && helpWriter != null)
            {
                // Short-circuit order matters: when a help switch is present the strict parse
                // never runs, so options stay unbound; otherwise the strict parse runs once here
                // and its result decides between help and success.
                bool showHelp = CheckArgForHelpOption(args, pair.GetRight())
                                  || !InternalParseArgumentsStrict(args, options);
                if (showHelp)
                {
                    string optionsHelp;
                    HelpOptionAttribute.InvokeHelpMethod(options, pair, out optionsHelp);
                    helpWriter.Write(optionsHelp);
                    return false;
                }
                // Reached only after the strict parse above succeeded, so it is not repeated.
                return true;
            }
            return InternalParseArgumentsStrict(args, options);
        }

        private bool InternalParseArgumentsStrict(string[] args, object options)
        {
            bool hadOptionErrors = false;
            ArgumentCursor argumentEnumerator;
            string current;

            // Built from the options object and the settings; its IsValid check after the loop
            // decides whether the whole parse counts as successful.
            CommandLineOptions optionMap = OptionBinding.CreateOptionMap(options, settings);

            ValueListCollector valueListCollector = new ValueListCollector(options);

            argumentEnumerator = new StringArrayEnumerator(args);

            // Null or empty entries are skipped without error.
            while (argumentEnumerator.MoveNext())
            {
                current = argumentEnumerator.Current;
                if (!string.IsNullOrEmpty(current))
                {
                    // A null result means the argument is not an option and is handled as a free
                    // value.
                    CommandLineOption option = CommandLineOption.CreateFromArgument(current);
                    if (option != null)
                    {
                        // do actual option parsing
                        ParserState argumentParserResult = option.Execute(
                            argumentEnumerator,
                            optionMap,
                            options);
                        // Stop ends the loop at once and fails the parse, even if later arguments
                        // would be fine.
                        if ((argumentParserResult & ParserState.Stop)
                            == ParserState.Stop)
                        {
                            hadOptionErrors = true;
                            break;
                        }
                        // Skip means the option used the next argument as its value, so the cursor
                        // moves past it here; the loop's own MoveNext then moves to the argument
                        // after that.
                        if ((argumentParserResult & ParserState.Skip)
                            == ParserState.Skip)
                        {
                            argumentEnumerator.MoveNext();
                        }
                    }
                    else
                    {
                        // Free values are kept only when the options object declares a value list;
                        // without one they are ignored, and an item the collector rejects fails
                        // the parse.
                        if (valueListCollector.HasAttribute() && !valueListCollector.TryAddItem(current))
                        {
                            hadOptionErrors = true;
                            break;
                        }
                    }
                }
            }

            // return if everything was assigned correctly to the options object
            hadOptionErrors |= !optionMap.IsValid();
            return !hadOptionErrors;
        }

        /// <summary>
        /// Scans every argument, not only the first, so a help switch anywhere wins; an empty short
        /// or long name on the attribute is never matched.
        /// </summary>
        private bool CheckArgForHelpOption(string[] args, HelpOptionAttribute helpAttribute)
        {
            bool caseSensitive = settings.GetCaseSensitive();
            for (int i = 0; i < args.Length; i++)
            {
                if (!string.IsNullOrEmpty(helpAttribute.ShortName)
                    && CommandLineOption.MatchesShortName(args[i], helpAttribute.ShortName, caseSensitive))
                {
                    return true;
                }

                if (!string.IsNullOrEmpty(helpAttribute.LongName)
                    && CommandLineOption.MatchesLongName(args[i], helpAttribute.LongName, caseSensitive))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
