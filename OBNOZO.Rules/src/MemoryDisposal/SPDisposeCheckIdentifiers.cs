/*
 * The SPDisposeCheck identifiers the memory disposal rules pass to InternalDisposeCheck. Each value
 * is the number of the identifier, which is what the first argument of an SPDisposeCheckIgnore
 * attribute on an ignored method holds (999 ignores every check).
 */
namespace OBNOZO.Rules.MemoryDisposal
{
    internal static class SPDisposeCheckIdentifiers
    {
        internal const int SPDisposeCheckID_160 = 160;
        internal const int SPDisposeCheckID_210 = 210;
        internal const int SPDisposeCheckID_220 = 220;
        internal const int SPDisposeCheckID_300 = 300;
        internal const int SPDisposeCheckID_310 = 310;
        internal const int SPDisposeCheckID_320 = 320;
        internal const int SPDisposeCheckID_400 = 400;
        internal const int SPDisposeCheckID_600 = 600;
        internal const int SPDisposeCheckID_605 = 605;
        internal const int SPDisposeCheckID_610 = 610;
        internal const int SPDisposeCheckID_615 = 615;
        internal const int SPDisposeCheckID_620 = 620;
        internal const int SPDisposeCheckID_625 = 625;
        internal const int SPDisposeCheckID_630 = 630;
        internal const int SPDisposeCheckID_635 = 635;
    }
}
