/*
 * Reports each attribute other than ID that is set on a RemoveFieldRef element. Visit walks a
 * fixed list of attribute names and looks each one up by reflection as a property of the target.
 * It decides whether that attribute was supplied and raises one notification for each supplied
 * attribute, all anchored on ID.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC016602",
        DisplayName = "Do not declare ignored attributes in RemoveFieldRef",
        Description = "Do not declare attributes except ID in RemoveFieldRef. All other attributes are ignored by SharePoint.",
        DefaultSeverity = Severity.Moderate,
        SharePointVersion = new[] {"12", "14", "15", "16" },
        Message = "Remove ignored attribute '{0}' from RemoveFieldRef '{1}'.",
        Resolution = "Remove ignored attribute attributes from RemoveFieldRef. You need only specify the ID attribute of the RemoveFieldRef element. SharePoint ignores all other attributes of this element."
        )]
    public class NotDeclareIgnoredAttributesInRemoveFieldRef : Rule<RemoveFieldRefDefinition>
    {
        public override void Visit(RemoveFieldRefDefinition target, NotificationCollection notifications)
        {
            // Each name must match a public property of the target's runtime type exactly,
            // including case; a name with no such property is skipped through the exception
            // handling below.
            string[] attributes =
            {
                "Aggregation", "Customization", "DefaultValue", "Description", "DisplayName", "Format", "Filterable",
                "FilterableNoRecurrence", "FromBaseType", "Hidden", "Locked", "Name", "Node", "NumLines", 
                "PIAttribute", "PITarget", "PrimaryPIAttribute",  "ReadOnly", "ReadOnlyClient", "Required", "Sealed", 
                "ShowInDisplayForm", "ShowInEditForm", "ShowInFileDlg", "ShowInListSettings", "ShowInNewForm",
                "Sortable", "PrimaryPITarget"
            };

            foreach (var att in attributes)
            {
                // Any exception in this block abandons only the current attribute and the loop
                // moves on to the next. This includes the NullReferenceException thrown when
                // GetProperty finds no property or no Specified companion.
                try
                {
                    bool set = false;
                    string attName = att;
                    var propInfo = target.GetType().GetProperty(att);

                    // Properties of type int, long, TRUEFALSE or TRUEFALSEorResource are not
                    // tested for null. Whether such a value was given is read from the companion
                    // "<name>Specified" property instead; for example, Hidden is judged by
                    // HiddenSpecified.
                    if (propInfo.PropertyType == typeof(int) || propInfo.PropertyType == typeof(long) || propInfo.PropertyType == typeof(TRUEFALSE) || propInfo.PropertyType == typeof(TRUEFALSEorResource))
                    {
                        attName = att + "Specified";
                        // The "as bool?" cast yields null if the companion value is not a bool,
                        // and the null-coalescing test below then treats it as not specified.
                        var specified = target.GetType().GetProperty(attName).GetValue(target, null) as bool?;

                        if (specified ?? false)
                        {
                            set = true;
                        }
                    }
                    else
                    {
                        // Properties of any other type, such as strings, count as set whenever
                        // they are non-null, even if they are empty.
                        if (propInfo.GetValue(target, null) != null)
                        {
                            set = true;
                        }
                    }

                    if (set)
                    {
                        // {0} takes the attribute name from the list and {1} the element's
                        // readable name, so three stray attributes give three separate
                        // notifications.
                        string message = String.Format(this.MessageTemplate(), att, target.ReadableElementName);

                        Notify(target, message, notifications, t => t.ID, target.GetSuppressMessageInfo());
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
