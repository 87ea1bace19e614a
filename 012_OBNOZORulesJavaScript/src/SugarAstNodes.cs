/*
 * NoExtraBooleanCasts imports this namespace of the script model but uses no type from it; the
 * empty declaration lets that using directive compile.
 */
namespace OBNOZO.Sdk.JavaScript.SugarAstNodes
{
}
