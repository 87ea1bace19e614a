/*
 * A plain holder for an input's three paths, like InputFolder but without any file reading or
 * writing.
 */
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Sdk
{
    public class InputFile : IInputData
    {
        public string FullSourcePath { get; set; }
        public string FullSourceFolder { get; set; }
        public string RootSearchFolder { get; set; }

        public ObjectType InferredType
        {
            get
            {
                string extension = System.IO.Path.GetExtension(FullSourcePath ?? string.Empty).ToLowerInvariant();
                return extension == ".eml" || extension == ".msg" ? ObjectType.Email : ObjectType.Unknown;
            }
        }
    }
}
