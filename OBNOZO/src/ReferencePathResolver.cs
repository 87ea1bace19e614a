/// <summary>
/// Handles a grouped switch by treating each character after the token's first character as an
/// option name, looked up in objectModel. An unknown name fails the parse. A boolean option is set
/// to true, but only when the next character is also a known option. A non-boolean option takes the
/// rest of the token as its value, or otherwise the next argument, which must pass IsValueArgument.
/// Array options also gather the following values through ReadValues. If a non-boolean option ends
/// the last argument, there is nothing left to read, so the parse fails.
/// </summary>
internal sealed class ReferencePathResolver : CommandLineOption
{
    public ReferencePathResolver()
    {
    }

    public override ParserState Execute(ArgumentCursor navigation, CommandLineOptions objectModel, object callerInfo)
    {
        ArgumentCursor nav = new StringCharReader(navigation.Current.Substring(1));

        while (nav.MoveNext())
        {
            OptionBinding node = objectModel[nav.Current];

            if (node == null)
                return ParserState.Failure;

            node.MarkSpecified(true);
            RequireNoValue(node);

            if (!node.IsBoolean())
            {
                if (navigation.IsLast && nav.IsLast)
                    return ParserState.Failure;

                if (!nav.IsLast)
                {
                    if (!node.IsArray())
                        return ToResult(node.SetOptionValue(nav.Remainder(), callerInfo));

                    RequireValue(node);

                    var remainingIdentifiers = ReadValues(navigation);
                    remainingIdentifiers.Insert(0, nav.Remainder());
                    return ResolveResult(node.SetSequenceValue(remainingIdentifiers, callerInfo), true);
                }

                if (!navigation.IsLast && !IsValueArgument(navigation.Next))
                    return ParserState.Failure;

                if (!node.IsArray())
                    return ResolveResult(node.SetOptionValue(navigation.Next, callerInfo), true);

                RequireValue(node);

                var _remainingIdentifiers = ReadValues(navigation);
                return ToResult(node.SetSequenceValue(_remainingIdentifiers, callerInfo));
            }

            if (!nav.IsLast && objectModel[nav.Next] == null)
                return ParserState.Failure;
            
            if (!node.SetBooleanValue(true, callerInfo))
                return ParserState.Failure;
        }

        return ParserState.Success;
    }
}
