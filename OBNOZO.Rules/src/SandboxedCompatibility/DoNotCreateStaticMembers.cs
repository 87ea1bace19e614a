/*
 * Reports static fields and static properties in every type of the assembly. Fields pass two
 * filters: one drops those Cecil marks compiler-controlled, and the other, through
 * IsCompilerGenerated, drops those carrying CompilerGeneratedAttribute. A property counts as
 * static when either accessor is static. Each hit yields its own notification, with suppression
 * read from the declaring type.
 */
namespace OBNOZO.Rules.SandboxedCompatibility
{
    using System.Linq;

    using Mono.Cecil;
    using FieldDefinition = Mono.Cecil.FieldDefinition;
    using PropertyDefinition = Mono.Cecil.PropertyDefinition;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Rules;

    /// <summary>
    /// Do not create static fields and properties.
    /// </summary>
    [RuleMetadata(
        typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC100206",
        DisplayName = "Do not create static fields and properties",
        Description = "Avoid creating static fields and properties in your sandboxed code.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not create static {0} '{1}' in type '{2}'.",
        Resolution = "When a specific sandboxed solution is handled for the first time on a given server that is running the SharePoint Foundation Sandboxed Code Service (sometimes called the User Code Host Service), the service creates an application domain for it in a sandboxed worker process, and all static variables in the solution code are loaded into the domain. The application domain stays alive after the sandboxed solution finishes and is reused if that same sandboxed solution is requested again, perhaps by a different user on a different site collection. A side effect of this system is that the static values are not reloaded, and these values are not necessarily appropriate to every execution of the sandboxed solution in every context. For example, suppose the solution code puts SPContext.Current into a static field named myContext. If the same solution is requested from another site collection, the value of myContext.Site is incorrect.",
        Links = new[]
                    { 
                        "Best Practices for Developing Sandboxed Solutions in SharePoint 2010",
                        "http://msdn.microsoft.com/en-us/library/gg615455.aspx"
                    })]
    public class DoNotCreateStaticMembers : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            foreach (var typeDef in target.AllTypeDefinitions())
            {
                // Const fields are static in metadata, so constants pass this filter and are
                // reported as well.
                foreach (FieldDefinition field in typeDef.Fields.Where(field => field.IsStatic).Where(field => !field.IsCompilerControlled))
                {
                    // Skips fields marked CompilerGeneratedAttribute, such as the hidden field
                    // behind a static auto-property, so that property is reported once by the loop
                    // below rather than twice.
                    if (!this.IsCompilerGenerated(field))
                    {
                        // "field" fills the '{0}' slot, giving for example "Do not create static
                        // field 'cache' in type 'Helper'."
                        string message = string.Format(this.MessageTemplate(), "field", field.Name, typeDef.Name);
                        // Suppression comes from the declaring type, not the field, so a
                        // suppression on the type covers all of its static fields.
                        this.Notify(target, message, field.ImproveSummary(target.GetSummary(true)), notifications, typeDef.GetSuppressMessageInfo());
                    }
                }

                // A property with only a static getter, or only a static setter, still matches.
                // The null checks let read-only and write-only properties through without failing.
                foreach (PropertyDefinition property in typeDef.Properties.Where(prop => (prop.GetMethod != null && prop.GetMethod.IsStatic) || (prop.SetMethod != null && prop.SetMethod.IsStatic)))
                {
                    // The same template is used with "property" in the first slot, so field and
                    // property findings read alike.
                    string message = string.Format(this.MessageTemplate(), "property", property.Name, typeDef.Name);
                    this.Notify(target, message, property.ImproveSummary(target.GetSummary(true)), notifications, typeDef.GetSuppressMessageInfo());
                }
            }
        }

        // Returns true on the first attribute whose type is CompilerGeneratedAttribute, and false
        // when there is none, including a field with no custom attributes.
        private bool IsCompilerGenerated(FieldDefinition field)
        {
            foreach (CustomAttribute customAttribute in field.CustomAttributes)
            {
                // The attribute type is reached through its constructor's declaring type and
                // compared by full name, so the helper does not depend on which assembly defines
                // the attribute.
                if (customAttribute.Constructor.DeclaringType.FullName == "System.Runtime.CompilerServices.CompilerGeneratedAttribute")
                {
                    return true;
                }
            }

            return false;
        }
    }
}
