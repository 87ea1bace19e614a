/*
 * Facts about the program shared by its tools: the extension of the result project files that an
 * analysis writes beside its output and that the compare tool searches its input folders for.
 */
namespace OBNOZO.Sdk.Runtime
{
    public static class RuntimeInfoProvider
    {
        public const string OBNOZOProjectFileExtension = ".obnozo";
    }
}
