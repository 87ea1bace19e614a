/*
 * Checks that a Workflow declares Name, CodeBesideAssembly, CodeBesideClass and Id, issuing one
 * notification per missing attribute with the attribute name in slot {0} and the workflow in slot
 * {1}. The four tests are independent, so a workflow with none of them yields four notifications,
 * and an empty value counts as missing. An Id that is present but not a GUID passes here; the
 * separate GUID rule reports that case.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof (CorrectnessGroup), CheckId = "SPC016202",
        DisplayName = "Declare required attributes in Workflow",
        Description =
            "Required attributes Name, CodeBesideAssembly, CodeBesideClass and Id must be declared in Workflow.",
        DefaultSeverity = Severity.Error, SharePointVersion = new[] {"12", "14", "15", "16"},
        Message = "Add missing attribute '{0}' to Workflow '{1}'.",
        Resolution =
            @"Add required attributes Name, CodeBesideAssembly, CodeBesideClass and Id Workflow. See sample below: 
<code><Elements xmlns=""http://schemas.microsoft.com/sharepoint/""> 
   <Workflow 
<b>      Name=""AdventureWorksWorkflow"" 
      Id=""C6964BFF-BG8D-41ac-AC5E-B61EC111731C"" 
      CodeBesideClass=""AdventureWorks.Workflow1"" 
      CodeBesideAssembly=""AdventureWorks, Version=12.0.0.0, Culture=neutral, PublicKeyToken=71e3bce121e9429c"" 
</b>      Description=""Use this workflow to track sequential tasks of users."" 
      TaskListContentTypeId=""0x01080100C9C9515DE4E24001905074F980F93160"" 
      AssociationUrl=""_layouts/myAssocPage.aspx"" 
      InstantiationUrl=""_layouts/myIniPage.aspx"" 
      ModificationUrl=""_layouts/myModPage.aspx""> 
      <Categories/> 
      <AssociationData> 
      ... 
      </AssociationData> 
      <MetaData> 
      ... 
      </MetaData> 
   </Workflow> 
</Elements></code> 
")]
    // see http://msdn.microsoft.com/en-us/library/ms493399%28v=office.11%29.aspx    
    // | Name  | CodeBesideAssembly | CodeBesideClass | Id |
    // see http://msdn.microsoft.com/en-us/office/documentation/microsoft.sharepoint.moss.2007.xmlschema._xsd.abwebwkflownode.aspx
    // | Name  | CodeBesideAssembly | CodeBesideClass | Id |
    public class DeclareRequiredAttributesInWorkflow : Rule<WorkflowDefinition>
    {
        public override void Visit(WorkflowDefinition target, NotificationCollection notifications)
        {
            // The first three checks hand Notify the f => f.Id selector, while the Id check hands
            // it f => f.Name. No check therefore selects the attribute it reports as missing.
            if (string.IsNullOrEmpty(target.Name))
            {
                var message = string.Format(this.MessageTemplate(), "Name", target.ReadableElementName);
                Notify(target, message, notifications, f => f.Id, target.GetSuppressMessageInfo());
            }
            // CodeBesideAssembly is only tested for presence. Whether it names an assembly found
            // in the solutions is not checked here.
            if (string.IsNullOrEmpty(target.CodeBesideAssembly))
            {
                var message = string.Format(this.MessageTemplate(), "CodeBesideAssembly", target.ReadableElementName);
                Notify(target, message, notifications, f => f.Id, target.GetSuppressMessageInfo());
            }
            if (string.IsNullOrEmpty(target.CodeBesideClass))
            {
                var message = string.Format(this.MessageTemplate(), "CodeBesideClass", target.ReadableElementName);
                Notify(target, message, notifications, f => f.Id, target.GetSuppressMessageInfo());
            }
            // When both Name and Id are missing, each of those two notifications selects the other
            // missing attribute.
            if (string.IsNullOrEmpty(target.Id))
            {
                var message = string.Format(this.MessageTemplate(), "Id", target.ReadableElementName);
                Notify(target, message, notifications, f => f.Name, target.GetSuppressMessageInfo());
            }
        }
    }
}
