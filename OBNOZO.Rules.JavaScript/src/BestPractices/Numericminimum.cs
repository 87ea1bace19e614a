/*
 * Has the same shape as its maximum counterpart: Visit makes a single call to the inherited
 * NotifyErrors with the file, the collection to add to and its own fixed code string, so that
 * string is the only logic this class adds.
 */
namespace OBNOZO.Rules.JavaScript.BestPractices
{ 
	using OBNOZO.Sdk; 
	using OBNOZO.Sdk.JavaScript; 
	using OBNOZO.Sdk.Rules; 

	[RuleMetadata(typeof(BestPracticesGroup), 
		DefaultSeverity = Severity.Information, 
		CheckId = "SPC058996", 
		DisplayName = "Consider replacing minimum numeric literal with Number.MIN_VALUE", 
		Description = "Consider replacing minimum numeric literal with Number.MIN_VALUE", 
		SharePointVersion = new string[] {
			"12",
			"14",
			"15" 
		}, 
		Message = "Consider replacing minimum numeric literal with Number.MIN_VALUE: {0}")]
	public class Numericminimum : AjaxMinJSRule
	{
		public override void Visit(JavaScriptFile target, NotificationCollection notifications)
		{
			this.NotifyErrors(target, notifications, "1279");
		}
	} 
}
