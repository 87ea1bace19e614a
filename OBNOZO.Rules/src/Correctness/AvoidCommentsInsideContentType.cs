/*
 * Flags a content type declared in an element manifest when any entry under its FieldRefs carries
 * a comment. Content types elsewhere, and those without FieldRefs or FieldRefs items, are skipped.
 * The items are scanned in order. The first commented entry raises a single error for the whole
 * content type and ends the scan, so several comments still give one finding.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// The <see cref="AvoidCommentsInsideContentType"/> rule validates that no XML comment is written inside a ContentType definition.
    /// </summary>
    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC015213", 
        DisplayName = "Avoid XML comments inside a ContentType definition",
        DefaultSeverity = Severity.Error, 
        Description = "Comments inside the ContentType definition (XML) can break loading them.",
        Message = "Avoid comments inside ContentType '{0}'.",
        Links = new[] { "Xml Comment in Elements File can Break your Content Type", "https://www.1stquad.com/sharepoint-kompetenz-erfahrung-know-how/blog/default/oktober-2012/xml-comment-in-elements-breaks-your-contenttype" },
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Resolution = @"Remove all XML comments from inside the ContentType. 
<strong>Bad Practice</strong> 
<code><Elements xmlns=""http://schemas.microsoft.com/sharepoint/""> 
  <ContentType 
    Id=""{060E50AC-E9C1-4D3C-B1F9-DE0BCAC300F6}"" 
    Name=""Amount""> 
    <FieldRefs> 
<b>      &lt;!-- WorkflowInstanceID --&gt; 
      <FieldRef ID=""{5f47e085-2150-41dc-b661-442f3027f552}"" Name=""SelectFilename"" /> 
</b>    </FieldRefs> 
  </ContentType> 
</Elements></code>")]
    public class AvoidCommentsInsideContentType : Rule<ContentTypeDefinition>
    {
        // Methods
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            // Only manifest-declared content types are checked; any other parent returns at once.
            if (!(target.Parent is ElementManifestReference))
            {
                return;
            }

            // validate ContentType
            if (target.FieldRefs == null)
            {
                // These two null guards let content types with no FieldRefs element, or with an
                // empty one, pass without a finding.
                return;
            }

            // check for sub nodes of FieldRefs
            if (target.FieldRefs.Items == null)
            {
                return;
            }

            // Parse all Items
            foreach (var item in target.FieldRefs.Items)
            {
                // Only items that implement IChildItem expose OBNOZOComment; any other item is
                // passed over without inspection.
                if (item is IChildItem)
                {
                    // check for a comment on IChildItems
                    if (!string.IsNullOrEmpty((item as IChildItem).OBNOZOComment))
                    {
                        string message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                        // No property selector is given, so the error points at the content type
                        // as a whole.
                        Notify(target, message, notifications, target.GetSuppressMessageInfo());
                        // Returning here caps the output at one error per content type.
                        return;
                    }
                }
            }
        }
    }
}
