/*
 * Namespaces that dependency files import but from which they use no type. Declaring them lets
 * those using directives resolve.
 */
namespace OBNOZO.Sdk.Config { }
namespace OBNOZO.Sdk.Dependencies.Categories { }
namespace OBNOZO.Dependencies.Ribbon { }
namespace OBNOZO.Sdk.Resources { }
namespace OBNOZO.Sdk.Model.Resources { }
namespace OBNOZO.Sdk.Web.LINQ { }
namespace OBNOZO.Sdk.WSP.Extensions { }
namespace CustomProjects.SharePoint { }
