/*
 * Stand-in for the decompiler 2.x ILRange: an IL offset range [From, To) that a node was decompiled
 * from. AstBuilder puts them on the nodes as a List<ILRange>, ordered by From.
 */
namespace ICSharpCode.Decompiler.ILAst
{
    internal class ILRange
    {
        public int From { get; set; }

        public int To { get; set; }
    }
}
