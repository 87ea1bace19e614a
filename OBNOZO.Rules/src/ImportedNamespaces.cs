/*
 * Namespaces that rule files import but from which they use no type. Declaring them lets those
 * using directives resolve.
 */
namespace OBNOZO.Sdk.Rules.Correctness { }
namespace OBNOZO.Sdk.Extensions { }
namespace OBNOZO.Sdk.Extensibility { }
namespace OBNOZO.Sdk.Tooling.DevGui { }
namespace OBNOZO.Sdk.Resources { }
namespace OBNOZO.Sdk.Text { }
namespace OBNOZO.Sdk.XML { }
namespace OBNOZO.Sdk.HTML { }
namespace OBNOZO.Sdk.Binary { }
