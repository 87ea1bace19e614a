/*
 * Base class for command-line option handlers. CreateFromArgument chooses a handler from the
 * argument's leading dashes, and subclasses implement Execute to take arguments from the cursor
 * and report a ParserState. The static helpers decide which arguments are values, collect a run of
 * values, compare an argument with a short or long option name, and turn success and stop flags
 * into a ParserState.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Engine;

internal abstract class CommandLineOption
{
    public abstract ParserState Execute(ArgumentCursor cursor, CommandLineOptions options, object target);

    protected CommandLineOption()
    {
    }

    public static CommandLineOption CreateFromArgument(string argument)
    {
        // An argument equal to the string loaded here gets no handler; IsValueArgument counts the
        // same string as a value.
        if (argument.Equals(EncodedStringLoader.DecryptString(2070533727), StringComparison.InvariantCulture))
        {
            return null;
        }
        if (argument[0] == '-' && argument[1] == '-')
        {
            return new LongNameOption();
        }
        if (argument[0] == '-')
        {
            return new ReferencePathResolver();
        }
        return null;
    }

    public static bool IsValueArgument(string argument)
    {
        return argument.Length <= 0
            || argument.Equals(EncodedStringLoader.DecryptString(2070533727), StringComparison.InvariantCulture)
            || argument[0] != '-';
    }

    protected static IList<string> ReadValues(ArgumentCursor cursor)
    {
        IList<string> values = new List<string>();
        // Collection stops at the first argument that is not a value and leaves the cursor on it,
        // so a b -x yields a and b.
        while (cursor.MoveNext())
        {
            if (!IsValueArgument(cursor.Current))
            {
                break;
            }
            values.Add(cursor.Current);
        }
        if (!cursor.MovePrevious())
        {
            throw new CommandLineParserException();
        }
        return values;
    }

    public static bool MatchesShortName(string argument, string name, bool caseSensitive)
    {
        // The whole argument must equal the prefix plus the name. When caseSensitive is false, the
        // comparison ignores case under the current culture.
        return string.Compare(argument, EncodedStringLoader.DecryptString(2070533727) + name, !caseSensitive) == 0;
    }

    public static bool MatchesLongName(string argument, string name, bool caseSensitive)
    {
        return string.Compare(argument, EncodedStringLoader.DecryptString(2070533719) + name, !caseSensitive) == 0;
    }

    protected static ParserState ToResult(bool success)
    {
        return ResolveResult(success, false);
    }

    protected static ParserState ResolveResult(bool success, bool stop)
    {
        // Failure takes priority over stop: (true, false) gives Success, (true, true) gives
        // SuccessAndStop, and any false success gives Failure.
        if (success && !stop)
        {
            return ParserState.Success;
        }
        if (success)
        {
            return ParserState.SuccessAndStop;
        }
        return ParserState.Failure;
    }

    protected static void RequireValue(OptionBinding binding)
    {
        if (!binding.IsOptionArrayAttribute())
        {
            throw new CommandLineParserException();
        }
    }

    protected static void RequireNoValue(OptionBinding binding)
    {
        if (!binding.IsArray() && binding.IsOptionArrayAttribute())
        {
            throw new CommandLineParserException();
        }
    }
}
