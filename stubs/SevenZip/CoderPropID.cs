/*
 * Stand-in for the LZMA SDK's coder property ids (SevenZip.CoderPropID): the ids SevenZipHelper
 * names.
 */
namespace SevenZip
{
    public enum CoderPropID
    {
        DictionarySize,
        PosStateBits,
        LitContextBits,
        LitPosBits,
        Algorithm,
        NumFastBytes,
        MatchFinder,
        EndMarker
    }
}
