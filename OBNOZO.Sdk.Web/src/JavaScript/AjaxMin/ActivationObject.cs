/*
 * The scope a node lies in (NUglify's ActivationObject); GlobalScope marks the script's top level.
 */
namespace OBNOZO.Sdk.JavaScript.AjaxMin
{
	public class ActivationObject
	{
	}
}
