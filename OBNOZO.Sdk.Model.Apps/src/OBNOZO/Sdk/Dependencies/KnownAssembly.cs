/*
 * Holds an assembly's file name and full name as two plain strings; nothing here fills or checks
 * them, so both start null until a caller sets them.
 */
namespace OBNOZO.Sdk.Dependencies
{
    public class KnownAssembly
    {
        private string fileName;
        private string fullName;
        public KnownAssembly()
        {
        }
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }
        public string FullName
        {
            get
            {
                return fullName;
            }
            set
            {
                fullName = value;
            }
        }
    }
}
