/*
 * The operator precedences the rules test, named as NUglify's OperatorPrecedence names them; every
 * other precedence is None.
 */
namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public enum OperatorPrecedence
	{
		None,
		Equality,
		Unary
	}
}
