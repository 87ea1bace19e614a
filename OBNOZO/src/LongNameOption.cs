/// <summary>
/// Handles a long switch, --name or --name=value, looked up in objectModel by its long name. An
/// unknown name fails the parse. A boolean option is set to true and takes no value. A non-boolean
/// option takes the text after '=' or else the next argument, which must pass IsValueArgument;
/// array options also gather the following values through ReadValues.
/// </summary>
internal sealed class LongNameOption : CommandLineOption
{
    public LongNameOption()
    {
    }

    public override ParserState Execute(ArgumentCursor navigation, CommandLineOptions objectModel, object callerInfo)
    {
        string[] parts = navigation.Current.Substring(2).Split(new char[] { '=' }, 2);
        OptionBinding node = objectModel[parts[0]];

        if (node == null)
            return ParserState.Failure;

        node.MarkSpecified(true);
        RequireNoValue(node);

        if (node.IsBoolean())
        {
            if (parts.Length == 2)
                return ParserState.Failure;

            return ToResult(node.SetBooleanValue(true, callerInfo));
        }

        if (parts.Length == 2)
        {
            if (!node.IsArray())
                return ToResult(node.SetOptionValue(parts[1], callerInfo));

            RequireValue(node);

            var remainingIdentifiers = ReadValues(navigation);
            remainingIdentifiers.Insert(0, parts[1]);
            return ToResult(node.SetSequenceValue(remainingIdentifiers, callerInfo));
        }

        if (navigation.IsLast || !IsValueArgument(navigation.Next))
            return ParserState.Failure;

        if (!node.IsArray())
            return ResolveResult(node.SetOptionValue(navigation.Next, callerInfo), true);

        RequireValue(node);

        return ToResult(node.SetSequenceValue(ReadValues(navigation), callerInfo));
    }
}
