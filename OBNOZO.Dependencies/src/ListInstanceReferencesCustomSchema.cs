/*
 * Links a list instance to the element manifest named in its CustomSchema attribute, within the
 * same feature. Visit leaves early when CustomSchema is empty or when the parent feature, its
 * element manifest list or that list's items are missing. Otherwise it takes the first manifest
 * whose Location equals CustomSchema, ignoring case, and records it as a static dependency.
 * ListInstanceReferencesListTemplate skips any list instance that has a CustomSchema, so a list
 * instance reaches its list definition through this rule or that one, never both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using CustomProjects.SharePoint;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model.Resources;
using OBNOZO.Sdk.Resources;

namespace OBNOZO.Dependencies
{
    

    [DependencyMetadataAttribute(typeof(FeatureLevelDependencies),
        CheckId = "SPD015403",
        DisplayName = "ListInstance references ListDefinition via CustomSchema",
        Description = "A ListInstance can reference a ListDefinition in attribute 'CustomSchema'",
        Message = "ListInstance '{0}' references ListDefinition via CustomSchema '{1}'",
        Remarks = @"A ListInstance can reference a ElementFile of the same Feature in attribute 'CustomSchema'. The TemplateType in the ListInstance corresponds to the attribute 'Type' in the schema.xml. See sample below: 

<code><Elements xmlns=""http://schemas.microsoft.com/sharepoint/""> 
   <ListInstance 
      TemplateType=""121"" 
      Title=""Solution Gallery""  
      Url=""_catalogs/solutions""  
<b>      CustomSchema=""Files\_catalogs\solutions\Schema.xml""  
</b>      RootWebOnly=""TRUE"" xmlns=""http://schemas.microsoft.com/sharepoint/"" /> 
</Elements></code> 

Corresponding Schema.xml: 

<code><List  
   Title=""Solution Gallery""  
   BaseType=""1""  
<b>   Type=""121""  
</b>   xmlns=""http://schemas.microsoft.com/sharepoint/""> 
   <MetaData> 
   ... 
   </MetaData> 
</List></code>",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class ListInstanceReferencesCustomSchema : Dependency<ListInstanceDefinition>
    {

        public override void Visit(ListInstanceDefinition listInstance, NotificationCollection notifications)
        {

            // Checked first so that list instances without a custom schema cost no feature
            // traversal.
            if (string.IsNullOrEmpty(listInstance.CustomSchema))
            {
                // no CustomSchema defined
                return;
            }

            // Each link in ParentFeature.ElementManifests.Items may be missing, and any gap ends
            // the visit without a record.
            if (listInstance.ParentFeature == null)
            {
                return;
            }

            if (listInstance.ParentFeature.ElementManifests == null)
            {
                return;
            }

            if (listInstance.ParentFeature.ElementManifests.Items == null)
            {
                return;
            }

            if (listInstance.CustomSchema == null)
            {
                return;
            }

            // The comparison is exact apart from case, so "Files\_catalogs\solutions\schema.xml"
            // matches "Files\_catalogs\solutions\Schema.xml", but a path that uses different
            // separators does not match.
            ElementManifestReference dependency =
                listInstance.ParentFeature.ElementManifests.Items.Where(t => t.Location.Equals(listInstance.CustomSchema, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

            // FirstOrDefault gives null when no manifest location matches, and then nothing is
            // recorded.
            if (dependency != null)
            {
                Notify(listInstance, DependencyRelationship.Static, dependency,
                    notifications);
            }

        }
    }
}
