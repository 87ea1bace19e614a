/*
 * Reports a feature whose Id attribute is null or empty, naming the missing attribute in the
 * message.
 */
namespace OBNOZO.Rules.Correctness
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Rules.Correctness;

    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC012101",
        DisplayName = "Declare required attributes in Feature",
        Description =
            "Required attributes Id and Scope must be declared in Feature.", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.Error,
        Message = "Add missing attribute '{0}' to Feature '{1}'.", 
        Resolution =
            "The attribute 'Id' of a Feature must be defined. It contains the globally unique identifier (GUID) for the Feature. See sample below:"+"\r\n"+
"<code><Feature"+"\r\n"+
"   <b>Id=\"11111111-1111-1111-1111-11111111111\"</b> "+"\r\n"+
"   Title=\"Location Services\""+"\r\n"+
"   Description=\"This Feature contains lists and parts that let you link location data to your customer lists.\" "+"\r\n"+
"   <b>Scope=\"Web\" </b>>"+"\r\n"+
"   <ElementManifests>"+"\r\n"+
"   ..."+"\r\n"+
"   </ElementManifests>"+"\r\n"+
"</Feature></code>")]
    public class DeclareRequiredAttributesInFeature : Rule<FeatureDefinition>
    {
        #region Override Methods

        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // Only emptiness is tested. DefineFeatureIdAsTypeGUID and
            // DefineFeatureIdWithoutCurlyBrackets both skip an empty Id, so a missing Id is
            // reported by this rule alone, while a malformed Id is left to those two.
            if (string.IsNullOrEmpty(target.Id))
            {
                // "Id" fills '{0}' and the feature's readable name fills '{1}' in the template.
                var message = string.Format(this.MessageTemplate(), "Id", target.ReadableElementName);
                this.Notify(target, message, notifications, f => f.Title, target.GetSuppressMessageInfo());
            }

            // Scope is not required due to http://msdn.microsoft.com/en-us/library/ms453778.aspx and due to examples where the attribute is missing
        }

        #endregion
    }
}
