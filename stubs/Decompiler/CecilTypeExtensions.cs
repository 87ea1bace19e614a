/*
 * Stand-in for the decompiler 2.x Cecil extension IsVoid, which the IL metrics call on return types.
 */
using Mono.Cecil;

namespace ICSharpCode.Decompiler
{
    internal static class CecilTypeExtensions
    {
        /// <summary>
        /// Looks through modopt/modreq wrappers, so a void with a custom modifier counts as void.
        /// </summary>
        public static bool IsVoid(this TypeReference type)
        {
            while (type is IModifierType)
            {
                type = ((IModifierType)type).ElementType;
            }
            return type.MetadataType == MetadataType.Void;
        }
    }
}
