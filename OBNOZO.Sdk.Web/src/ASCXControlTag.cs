/*
 * A Control directive of a user control: Class is its Inherits value, Assembly the first assembly
 * the control's Assembly directives name.
 */
namespace OBNOZO.Sdk.Web {
	public class ASCXControlTag : ASPXPageTag {
	}
}
