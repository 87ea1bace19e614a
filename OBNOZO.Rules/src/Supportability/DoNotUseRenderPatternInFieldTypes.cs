/*
 * Reports each field type definition that declares a RenderPattern element, raising one
 * informational notification per field type, named in the message by its readable element name.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.Supportability
{
    /// <summary>
    /// Informational severity; the version list holds only v14, v15 and v16, leaving v12 out.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC012211", 
        DisplayName = "Do not use obsolete RenderPattern in FieldTypes",
        Description = "RenderPattern in FieldTypes is obsolete.",
        DefaultSeverity = Severity.Info,
        SharePointVersion = new string[] { AllVersions.v14, AllVersions.v15, AllVersions.v16 }, 
        Message = "Do not define obsolete RenderPattern in FieldType '{0}'.",
        Resolution = "Remove RenderPattern from a FieldType because it is obsolete. Use Field Rendering Templates instead. See sample below: \r\n" +
		"<code><FieldType> \r\n" + 
		"  <Field Name=\"TypeName\">RegularExpressionMatch</Field> \r\n" + 
		"  ... \r\n" + 
		"<b>  <RenderPattern Name=\"DisplayPattern\"> \r\n" + 
		"    <Switch> \r\n" + 
		"      <Expr><Column/></Expr> \r\n" + 
		"      <Case Value=\"\"> \r\n" + 
		"      </Case> \r\n" + 
		"      <Default> \r\n" + 
		"        <Column SubColumnNumber=\"0\" HTMLEncode=\"TRUE\"/> \r\n" + 
		"        <HTML><![CDATA[<BR>]]></HTML> \r\n" + 
		"        ... \r\n" + 
		"      </Default> \r\n" + 
		"    </Switch> \r\n" + 
		"  </RenderPattern> \r\n" + 
		"</b>  ... \r\n" + 
		"</FieldType></code>",
        Links = new string[] { "RenderPattern Element (Field Types)", "http://msdn.microsoft.com/en-us/library/aa544291.aspx", "How to: Create Field Rendering Templates", "http://msdn.microsoft.com/en-us/library/bb862055.aspx" })]
    public class DoNotUseRenderPatternInFieldTypes : Rule<FieldTypesFieldType>
    {
        public override void Visit(FieldTypesFieldType fieldType, NotificationCollection notifications)
        {
            // Any RenderPattern counts, whatever its Name, such as DisplayPattern. A field type
            // without one produces nothing.
            if (fieldType.RenderPattern != null)
            {
                string message = string.Format(this.MessageTemplate(), fieldType.ReadableElementName);
                // Unlike the assembly rules, this overload takes no explicit summary, so the
                // notification is tied to the field type element itself.
                Notify(fieldType, message, notifications, fieldType.GetSuppressMessageInfo());
            }
        }
    }
}
