/*
 * Reports through the base class alone: the one-line Visit passes the scanned file, the shared
 * notification collection and its fixed code string to NotifyErrors, while the attribute sets the
 * check id, Information severity and message.
 */
namespace OBNOZO.Rules.JavaScript.BestPractices
{ 
	using OBNOZO.Sdk; 
	using OBNOZO.Sdk.JavaScript; 
	using OBNOZO.Sdk.Rules; 

	[RuleMetadata(typeof(BestPracticesGroup), 
		DefaultSeverity = Severity.Information, 
		CheckId = "SPC0589101", 
		DisplayName = "With statement is not recommended", 
		Description = "With statement is not recommended", 
		SharePointVersion = new string[] {
			"12",
			"14",
			"15" 
		}, 
		Message = "With statement is not recommended: {0}")]
	public class Withnotrecommended : AjaxMinJSRule
	{
		public override void Visit(JavaScriptFile target, NotificationCollection notifications)
		{
			this.NotifyErrors(target, notifications, "1271");
		}
	} 
}
