/*
 * Plain record pairing an assembly's file name with its full name.
 */
namespace OBNOZO.Sdk.Dependencies
{
    public class KnownAssembly
    {
        public string FileName { get; set; }
        public string FullName { get; set; }
    }
}
