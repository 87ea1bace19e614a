/*
 * Hands all detection to NotifyErrors from AjaxMinJSRule, passing the script file, the
 * notification collection and one fixed code string. Nothing else is computed here, and the
 * metadata lists versions 12, 14 and 15 only.
 */
namespace OBNOZO.Rules.JavaScript.BestPractices
{ 
	using OBNOZO.Sdk; 
	using OBNOZO.Sdk.JavaScript; 
	using OBNOZO.Sdk.Rules; 

	[RuleMetadata(typeof(BestPracticesGroup), 
		DefaultSeverity = Severity.Information, 
		CheckId = "SPC058995", 
		DisplayName = "Consider replacing maximum numeric literal with Number.MAX_VALUE", 
		Description = "Consider replacing maximum numeric literal with Number.MAX_VALUE", 
		SharePointVersion = new string[] {
			"12",
			"14",
			"15" 
		}, 
		Message = "Consider replacing maximum numeric literal with Number.MAX_VALUE: {0}")]
	public class Numericmaximum : AjaxMinJSRule
	{
		public override void Visit(JavaScriptFile target, NotificationCollection notifications)
		{
			this.NotifyErrors(target, notifications, "1278");
		}
	} 
}
