/*
 * Points a syntax node at its twin in the other of two cloned trees.
 */
namespace OBNOZO.Sdk.Model.Extensions
{
    public class SeltabexAstNodeAnnotation
    {
        public int Id { get; set; }

        public object MappedNode { get; set; }
    }
}
