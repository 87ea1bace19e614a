/*
 * The script's top-level scope (NUglify's GlobalScope).
 */
namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class GlobalScope : ActivationObject
	{
	}
}
