/*
 * The operator tokens the rules test, named as NUglify's JSToken names them; every other token is
 * None.
 */
namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public enum JSToken
	{
		None,
		Delete,
		TypeOf,
		In,
		Assign,
		LogicalNot
	}
}
