/*
 * Reports fields of a taxonomy type that a list template declares directly in its schema's
 * MetaData Fields section. Each matching field gets its own warning naming the field and the list
 * template. Fields reached through content type references are not inspected here.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;
using System.Collections.Generic;

namespace OBNOZO.Rules.Design
{
    // Warning for v14, v15 and v16; Message takes the field name as {0} and the template's
    // readable name as {1}.
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC015511",
        DisplayName = "Do not deploy Taxonomy fields using ListTemplate.",
        Description = "Taxonomy fields should be deployed by content types, not inside ListTemplates.",
		Resolution = "Create a Field of type 'TaxonomyFieldType', add it to a ContentType and then add a ContentTypeRef to the ListTemplate. See sample below. \r\n" +
		"<strong>Bad Practice</strong> \r\n" +
		"<code><List xmlns:ows=\"Microsoft SharePoint\" Title=\"MyList\" ... > \r\n" + 
		"   <MetaData> \r\n" + 
		"      <Fields> \r\n" + 
		"         <Field  \r\n" + 
		"            ID=\"{c3a92d97-2b77-4a25-9698-3ab54874bc6f}\"  \r\n" + 
		"            Name=\"MyTaxonomyField\"  \r\n" +
		"<b>            Type=\"TaxonomyFieldType\"  \r\n" + 
		"</b>            ...> \r\n" + 
		"         </Field> \r\n" + 
		"         ... \r\n" + 
		"</List></code> \r\n" +
		"<strong>Good Practice</strong> \r\n" +
		"<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" + 
		"   <Field \r\n" + 
		"      ID=\"{c3a92d97-2b77-4a25-9698-3ab54874bc6f}\"  \r\n" + 
		"      Name=\"MyTaxonomyField\"  \r\n" + 
		"<b>      Type=\"TaxonomyFieldType\"  \r\n" + 
		"</b>      ...> \r\n" + 
		"   </Field> \r\n" + 
		"   <ContentType ID=\"[YourContentTypeID]\" ...> \r\n" + 
		"      <FieldRefs> \r\n" + 
		"         <FieldRef ID=\"{c3a92d97-2b77-4a25-9698-3ab54874bc6f}\" Name=\"MyTaxonomyField\"/> \r\n" + 
		"      </FieldRefs> \r\n" + 
		"   </ContentType> \r\n" + 
		"</Elements></code> \r\n" +
		"<code><List xmlns:ows=\"Microsoft SharePoint\" Title=\"MyList\" ... > \r\n" + 
		"   <MetaData>   \r\n" + 
		"      <ContentTypes> \r\n" + 
		"         <ContentTypeRef ID=\"[YourContentTypeID]\" /> \r\n" + 
		"      </ContentTypes> \r\n" + 
		"      ... \r\n" + 
		"</List></code>",
        Message = "Do not deploy taxonomy field [{0}] using ListTemplate '{1}'.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] { AllVersions.v14, AllVersions.v15, AllVersions.v16 },
        Links = new string[] { "Provisioning SharePoint 2010 Managed Metadata fields", "http://www.sharepoint-guides.example/2011/03/the-complete-guide-to-provisioning-sharepoint-2010-managed-metadata-fields/" })]

    public class DoNotDeployTaxonomyFieldsInListDefinition : Rule<ListTemplateDefinition>
    {
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            // Any missing link from the template through the list definition, MetaData and Fields
            // to the field collection means there are no inline fields to check, so the rule
            // returns quietly instead of throwing.
            if (target == null || target.ListDefinition == null || target.ListDefinition.MetaData == null || target.ListDefinition.MetaData.Fields == null || target.ListDefinition.MetaData.Fields.Field == null)
                return;

            foreach (FieldDefinition field in target.ListDefinition.MetaData.Fields.Field)
            {
                // This is a prefix match, so TaxonomyFieldTypeMulti is caught as well as
                // TaxonomyFieldType. A field with an empty or absent Type is passed over.
                if (!string.IsNullOrEmpty(field.Type) && field.Type.StartsWith("TaxonomyFieldType"))
                {
                    string message = string.Format(this.MessageTemplate(), field.Name, target.ReadableElementName);
                    // The notification points at the field's Type attribute, while the suppression
                    // data is read from the list template, not from the field.
                    Notify(field, message, field.GetSummary("Type"), notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
