/*
 * An option attribute for array values that adds nothing to OptionAttribute's naming rules.
 */
namespace OBNOZO.Engine
{
    public sealed class OptionArrayAttribute : OptionAttribute
    {
        public OptionArrayAttribute(string shortName, string longName) : base(shortName, longName) { }
    }
}
