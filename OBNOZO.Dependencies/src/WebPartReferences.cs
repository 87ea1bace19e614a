/*
 * Reports that a web part needs the assembly it names. The assembly string is normalized with
 * Mono.Cecil and then resolved as an AssemblyFile against the parent application, using a
 * known-assemblies provider. A Requires notification is added only when a target is found.
 */
namespace OBNOZO.Dependencies
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Config;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Assembly;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;

    /// <summary>
    /// WebParts can reference an Assembly.
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD016401", SharePointVersion = new string[] { "12", "14", "15", "16" }, DisplayName = "WebPart references Assembly", Description = "WebPart references an Assembly in child 'Assembly'", Message = "WebPart '{0}' references Assembly '{1}'")]
    public class WebPartReferences : Dependency<WebPartFile>
    {
        /// <summary>
        /// <para>Start to collect the references from <see cref="WebPartFile"/>.</para>
        /// <para>WebParts can reference an Assembly.</para>
        /// </summary>
        /// <param name="webPart">Specifies the WebPart file to be analyzed.</param>
        /// <param name="notifications">The notifications collection which the references will be inserted to.</param>
        public override void Visit(WebPartFile webPart, NotificationCollection notifications)
        {
            // Both Assembly and TypeName must be present. A web part that names an assembly but no
            // type is skipped before any lookup.
            if (string.IsNullOrEmpty(webPart.Assembly))
            {
                return;
            }

            if (string.IsNullOrEmpty(webPart.TypeName))
            {
                return;
            }

            var parentApplication = webPart.ParentApplication;

            // Parse followed by FullName rewrites the attribute into Cecil's full-name form.
            // AssemblyReferences builds its keys from the same FullName, so both rules search with
            // keys of one shape.
            string assemblyName =
                Mono.Cecil.AssemblyNameReference.Parse(webPart.Assembly).FullName;

            var target =
                parentApplication.FindTargetDependency(
                    typeof(AssemblyFile), assemblyName, assemblyName,
                    new KnownAssembliesDependenciesProvider());
            // A null target means the assembly was not resolved, and the web part then gets no
            // notification.
            if (target != null)
            {
                this.Notify(webPart, DependencyRelationship.Requires, target, notifications);
            }
        }
    }
}
