/*
 * How RuntimeCodeCompiler prepares a request text for the activation server.
 */
internal enum LicenseKind
{
    Default
}
