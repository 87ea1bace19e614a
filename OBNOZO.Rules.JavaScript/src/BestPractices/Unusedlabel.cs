/*
 * Adds no detection logic of its own: Visit forwards the file and the notification collection to
 * the inherited NotifyErrors with a fixed code string, and the attribute supplies the id and
 * message.
 */
namespace OBNOZO.Rules.JavaScript.BestPractices
{ 
	using OBNOZO.Sdk; 
	using OBNOZO.Sdk.JavaScript; 
	using OBNOZO.Sdk.Rules; 

	[RuleMetadata(typeof(BestPracticesGroup), 
		DefaultSeverity = Severity.Information, 
		CheckId = "SPC0589100", 
		DisplayName = "Unused label", 
		Description = "Unused label", 
		SharePointVersion = new string[] {
			"12",
			"14",
			"15" 
		}, 
		Message = "Unused label: {0}")]
	public class Unusedlabel : AjaxMinJSRule
	{
		public override void Visit(JavaScriptFile target, NotificationCollection notifications)
		{
			this.NotifyErrors(target, notifications, "1021");
		}
	} 
}
