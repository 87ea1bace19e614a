/*
 * Finds event receivers declared in a content type's XmlDocuments and reports that the content
 * type Requires each receiver's assembly. The XML fragments are flattened to elements, and every
 * Receiver in the SharePoint events namespace is read for its Assembly, Class and Type. The
 * assembly string is then resolved as an AssemblyFile.
 */
namespace OBNOZO.Dependencies
{
    using System.Linq;
    using System.Xml;
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Config;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Assembly;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;

    /// <summary>
    /// ContentType can reference an Assembly in child 'Receivers'.
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD015203", SharePointVersion = new string[] { "12", "14", "15", "16" }, DisplayName = "ContentType references Receiver in Assembly", Description = "ContentType can reference an Assembly in Receivers", Message = "ContentType '{0}' references Receiver '{2}' in Assembly '{1}'")]
    public class ContentTypeReferencesReceiverInAssembly : Dependency<OBNOZO.Sdk.Model.ContentTypeDefinition>
    {
        /// <summary>
        /// <para>Called from framework | Starting to collect the references.</para>
        /// <para>ContentTypes can reference an Assembly in 'Receivers'</para>
        /// </summary>
        /// <param name="contentType">The content type to be analyzed.</param>
        /// <param name="notifications">Notifications which are collected until now.</param>
        public override void Visit(OBNOZO.Sdk.Model.ContentTypeDefinition contentType, NotificationCollection notifications)
        {
            var parentApplication = contentType.ParentApplication;
            // A content type with null XmlDocuments produces no notifications. OfType<XmlNode[]>
            // keeps only the entries that are node arrays, SelectMany flattens them, and
            // OfType<XmlElement> drops text, comment and other non-element nodes.
            if (contentType.XmlDocuments != null)
                foreach (var xmlElement in contentType.XmlDocuments.OfType<XmlNode[]>().SelectMany(p => p).OfType<XmlElement>())
                {
                    // The prefix "ns" is bound to the events namespace because XPath cannot match
                    // a namespaced element by its bare name. The manager is built on the name
                    // table of each element's owner document.
                    var nsManager = new XmlNamespaceManager(xmlElement.OwnerDocument.NameTable);
                    nsManager.AddNamespace("ns", "http://schemas.microsoft.com/sharepoint/events");
                    foreach (XmlNode receiverNode in xmlElement.SelectNodes("//ns:Receiver", nsManager))
                    {
                        // Each Receiver must carry Assembly, Class and Type children, since
                        // InnerText is read straight from each SelectSingleNode result. The
                        // assembly text is used unparsed as both key and name.
                        string assembly = receiverNode.SelectSingleNode("ns:Assembly", nsManager).InnerText;
                        string className = receiverNode.SelectSingleNode("ns:Class", nsManager).InnerText;
                        string receiverType = receiverNode.SelectSingleNode("ns:Type", nsManager).InnerText;

                        var retVal =
                            parentApplication.FindTargetDependency(
                                typeof(AssemblyFile), assembly, assembly,
                                new KnownAssembliesDependenciesProvider());
                        if (retVal != null)
                        {
                            // receiverType is the extra argument to Notify. The metadata Message
                            // has a third placeholder, Receiver '{2}', alongside the content type
                            // '{0}' and the assembly '{1}'.
                            this.Notify(contentType, DependencyRelationship.Requires, retVal, notifications, receiverType);
                        }
                    }
                }
        }
    }
}
