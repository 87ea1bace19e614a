/*
 * A Page directive whose Inherits names a class in an assembly, such as
 * <%@ Page Inherits="Shop.Cart, ShopWeb, Version=1.0.0.0" %>: Class is the class, Assembly the rest.
 */
namespace OBNOZO.Sdk.Web {
	public class ASPXPageTag : ASPXAssemblyTag {
		public string Class { get; set; }
	}
}
