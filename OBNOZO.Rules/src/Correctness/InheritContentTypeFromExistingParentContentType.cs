/*
 * Warns when a content type's parent, derived from its ID, is neither a known SharePoint content
 * type nor declared anywhere in the solution. The parent ID comes from ContentTypeHelper. A null
 * parent ID ends the check. The built-in list is consulted first, and only then are the solution's
 * own content types searched. One warning, anchored on the ID attribute, is raised when both
 * lookups fail.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// The <see cref="InheritContentTypeFromExistingParentContentType"/> rule validates 
    /// the inheritance of ContentTypes
    /// </summary>
    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC015209", 
        DisplayName = "Inherit ContentType from existing parent ContentType",
        DefaultSeverity = Severity.Warning, 
        Description = "The parent ContentType of a ContentType must be either a SharePoint ContentType or a ContentType within the WSP solutions.",
        Message = "The parent ContentType '{0}' of ContentType '{1}' (ID: '{2}') could not be found. Change the ContentType and inherit from an existing ContentType or remove this ContentType. If the parent ContentType is created via API (e.g. in a FeatureReceiver) consider to create also all inherited ContentTypes via API.",
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Resolution = "Change the ContentType ID and inherit from an existing ContentType or remove this ContentType. If the parent ContentType is created via API (e.g. in a FeatureReceiver) consider to create also all inherited ContentTypes via API.")]
    public class InheritContentTypeFromExistingParentContentType : Rule<ContentTypeDefinition>
    {
        // The steps run from cheapest to most costly, and each successful lookup returns early, so
        // a parent found in either place produces nothing.
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            // extract the parent id
            string parentContentTypeId = ContentTypeHelper.GetParentContentTypeId(target.ID);

            // if there is no parent - we can't check anything
            if (parentContentTypeId == null)
            {
                // A null parent ID means no parent can be derived, so there is nothing to look up.
                return;
            }

            // get all known dependencies (SharePoint known)
            if (KnownDependenciesProvider.IsSharePointContentType(parentContentTypeId))
            {
                // Built-in SharePoint parents need no definition in the package.
                return;
            }

            // search in all ContentTypes within the solution package
            var query = from item in target.ParentApplication.ChildsOfType<ContentTypeDefinition>()
                        where item.ID.Equals(parentContentTypeId, StringComparison.InvariantCultureIgnoreCase)
                        select item;

            // IDs are compared ignoring case, so '0X0101' matches '0x0101'; Any stops at the first
            // hit.
            if (query.Any())
            {
                return;
            }

            // return validation error
            string message = String.Format(this.MessageTemplate(), parentContentTypeId, target.ReadableElementName, target.ID);
            // The message shows the missing parent ID, the content type's readable name and its
            // full ID.
            Notify<ContentTypeDefinition, string>(target, message, notifications, f => f.ID, target.GetSuppressMessageInfo());
        }
    }
}
