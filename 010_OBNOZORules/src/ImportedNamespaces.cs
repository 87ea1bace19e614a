/*
 * Namespaces that rule files import but from which they use no type. Declaring them lets those
 * using directives resolve.
 */
namespace OBNOZO.Sdk.Rules.Correctness { }
