/*
 * Reports findings for script files through the inherited AjaxMinJSRule helper by passing it one
 * fixed code string; the class keeps no state, and its attribute supplies the check id, severity
 * and one-placeholder message.
 */
namespace OBNOZO.Rules.JavaScript.BestPractices
{ 
	using OBNOZO.Sdk; 
	using OBNOZO.Sdk.JavaScript; 
	using OBNOZO.Sdk.Rules; 

	[RuleMetadata(typeof(BestPracticesGroup), 
		DefaultSeverity = Severity.Information, 
		CheckId = "SPC058991", 
		DisplayName = "Object constructor takes no arguments", 
		Description = "Object constructor takes no arguments", 
		SharePointVersion = new string[] {
			"12",
			"14",
			"15" 
		}, 
		Message = "Object constructor takes no arguments: {0}")]
	public class Objectconstructortakesnoarguments : AjaxMinJSRule
	{
		public override void Visit(JavaScriptFile target, NotificationCollection notifications)
		{
			this.NotifyErrors(target, notifications, "1275");
		}
	} 
}
