/*
 * Links an app-web list definition to the app-web content types it names through its content type
 * references. Each reference ID is looked up as an AppWebContentTypeDefinition in the parent
 * application, with the ID passed as both lookup values. Every hit is recorded as a static
 * dependency. A reference that resolves to nothing produces no record and no error.
 */
using System.Collections.Generic;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.SPAddins.Extensions;

namespace OBNOZO.Dependencies
{
    [DependencyMetadataAttribute(typeof(FeatureLevelDependencies),
       CheckId = "SPD027514",
       DisplayName = "AppWeb ListDefinition references ContentType",
       Description = "ListDefinition references ContentType",
       Message = "ListDefinition '{0}' references ContentType '{1}'",
       SharePointVersion = new[] { "15", "16" },
       Remarks = @"A ListDefinition can reference existing ContentTypes in MetaData element. See sample below: 
<code><List xmlns:ows=""Microsoft SharePoint"" Title=""Financial Documents"" 
   Direction=""$Resources:Direction;"" Url=""Financial Documents"" 
   BaseType=""1"" 
   EnableContentTypes=""TRUE""> 
   <MetaData> 
      <ContentTypes> 
         <ContentTypeRef ID=""0x01010012841A8869DB425cB829C3875EC558CE01""> 
            <Folder TargetName=""Forms/Document"" /> 
         </ContentTypeRef> 
         <ContentTypeRef ID=""0x0120"" /> 
      </ContentTypes> 
      ... 
   </MetaData> 
</List></code>")]
    public class AppWebListDefinitionContentTypeReferencesContentType : Dependency<AppWebListDefinition>
    {
        // Performs one lookup for each reference and produces at most one record for it, so a list
        // with no content type references records nothing.
        public override void Visit(AppWebListDefinition target, NotificationCollection notifications)
        {
            foreach (AppWebContentTypeReference reference in target.GetContentTypesReferences())
            {
                var references = target.ParentApplication.FindTargetDependency(typeof(AppWebContentTypeDefinition), reference.ID, reference.ID, new KnownDependenciesProvider());
                // A null result means that no content type definition with this ID was found, and
                // the reference is then skipped.
                if (references != null)
                {
                    Notify(target, DependencyRelationship.Static,
                        references, notifications);
                }
            }
        }
    }
}
