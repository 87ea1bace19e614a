/*
 * Records that a list definition needs each content type referenced from its MetaData section.
 * Visit walks GetContentTypesReferences and looks every reference's ID up as a
 * ContentTypeDefinition. It notifies a Needs relationship for each one that resolves, so a list
 * with several ContentTypeRef entries can yield several notifications.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.WSP.Extensions;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// ListDefinition can reference contenttypes in its MetaData element
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD027504", DisplayName = "ListDefinition references ContentType", Description = "ListDefinition references ContentType", Message = "ListDefinition '{0}' references ContentType '{1}'", SharePointVersion = new string[] { "12", "14", "15", "16" },Remarks = "A ListDefinition can reference existing ContentTypes in MetaData element. See sample below: " +

    @"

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
    public class ListDefinitionContentTypeReferencesContentType : Dependency<ListDefinition>
    {
        public override void Visit(ListDefinition target, NotificationCollection notifications)
        {
            // The two ContentTypeRef entries in the Remarks sample give two separate lookups, each
            // handled on its own.
            foreach (var contentTypeReference in target.GetContentTypesReferences())
            {
                // The ID is both key and display name; an unresolved ID is skipped without
                // stopping the loop.
                var dependency =
                    target.ParentApplication.FindTargetDependency(
                        typeof (ContentTypeDefinition), contentTypeReference.ID, contentTypeReference.ID,
                        new KnownDependenciesProvider());

                if (dependency != null)
                {
                    this.Notify(target, DependencyRelationship.Needs, dependency, notifications);
                }
            }
        }
    }
}
