/*
 * Mutable record carrying a single integer identifier, with no other behavior.
 */

namespace OBNOZO.Sdk.Model.Extensions
{
    public class AstNodePropertyExtension
    {
        /// <summary>
        /// Defaults to zero; any value, including negatives, is accepted.
        /// </summary>
        public int Id { get; set; }
    }
}
