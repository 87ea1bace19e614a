/*
 * A Register directive that names an assembly (and the namespace of its controls), such as
 * <%@ Register Tagprefix="SharePoint" Namespace="Microsoft.SharePoint.WebControls" Assembly="..." %>.
 */
namespace OBNOZO.Sdk.Web {
	public class ASPXRegisterTag : ASPXAssemblyTag {
	}
}
