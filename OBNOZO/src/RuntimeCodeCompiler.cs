/*
 * Prepares the text of an activation-server request for the wire. The Default kind, the only one
 * the client uses, sends the text as it is; LicenseManager then encodes it as UTF-8 behind the
 * method byte.
 */
internal sealed class RuntimeCodeCompiler
{
    private readonly string output;

    internal RuntimeCodeCompiler(LicenseKind kind, string text)
    {
        this.output = text;
    }

    internal string Output
    {
        get { return this.output; }
    }
}
