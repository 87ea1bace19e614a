/*
 * An option attribute that also carries a separator character for list values.
 */
namespace OBNOZO.Engine
{
    public sealed class OptionListAttribute : OptionAttribute
    {
        private char separator;

        /// <summary>
        /// Separator stays '\0' when this constructor is used.
        /// </summary>
        public OptionListAttribute(string shortName, string longName) : base(shortName, longName) { }

        public OptionListAttribute(string shortName, string longName, char separator)
            : base(shortName, longName)
        {
            Separator = separator;
        }

        public char Separator
        {
            get { return separator; }
            set { separator = value; }
        }
    }
}
