/*
 * Scans every method body of an assembly that references the SharePoint API for string literals
 * loaded with ldstr. It reports each literal that contains a search string from
 * SP15CompatibilityHelper's map but not the string that key maps to. Each literal is lowercased
 * once and checked against the map's keys in turn, and the first offending key produces exactly
 * one notification. The message shows the literal (shortened past 100 characters), the part found
 * and its expected replacement. The notification is placed at the instruction and carries the
 * enclosing method's suppression information.
 */
using System;
using System.Linq;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using Mono.Cecil;
using Mono.Cecil.Cil;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.SP15Compatibility
{
    /// <summary>
    /// All the string functino calls have been checked for references to hives.
    /// </summary>
    [RuleMetadata(typeof(SP15CompatibilityGroup), CheckId = "SPC150208", DisplayName = "Reference 15 hive in strings within code",
        Description = "References in strings in the code to hive folder '/_controltemplates', '/_layouts' and '/_layouts/images/' must be changed accordingly to point to the 15 hive (e.g. by changing to '/_controltemplates/15/').",
        DefaultSeverity = Severity.Error, SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "Replace in string '{0}' the part '{1}' with '{2}'.",
        Resolution = "Change all strings in code which contains '/_controltemplates', '/_layouts' or '/_layouts/images/' to a correct path to 15 hive: '/_controltemplates/15/', '/_layouts/15/' or '/_layouts/15/images/'. See sample below: \r\n" +
                    "<code>protected override void CreateChildControls() \r\n" +
                    "{ \r\n" +
                    "   var smallUserControl = this.Page.LoadControl(\"~/_CONTROLTEMPLATES/15/Company/smallUserControl.ascx\"); \r\n" +
                    "   this.Controls.Add(smallUserControl); \r\n" +
                    "} </code>")]
    public class ReplaceReferencesToOlderHivesInCode : Rule<AssemblyFile>
    {
        public static object monoLocker = new object();

        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // An assembly without a SharePoint reference returns here, so none of its literals is
            // ever examined.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }
            // Visit string functions
            foreach (var method in target.AllMethodDefinitions())
            {
                // Methods without a body in Cecil (abstract, extern, interface members) have no
                // instructions to scan and are passed over.
                if (method.HasBody)
                {
                    // Only ldstr instructions are kept, since those push string literals. ToList
                    // fixes the set before the nested loops run.
                    var stringFunctions =
                        method.Body.Instructions.Where(instruction => instruction.OpCode.Code == Code.Ldstr).ToList();
                    foreach (var stringFunction in stringFunctions)
                    {
                        // Check if there is a reference
                        var instructionString = stringFunction.Operand.ToString().ToLower();
                        // The operand was lowercased above, but each key and expected value is
                        // compared exactly as the helper stores it.
                        foreach (var searchString in SP15CompatibilityHelper.searchStringAndExpectedString.Keys)
                        {
                            // A literal is reported only if it contains the key and lacks the
                            // expected value. Whenever the expected value itself contains the key,
                            // a literal that already holds the expected value passes.
                            if (instructionString.Contains(searchString) &&
                                !instructionString.Contains(
                                    SP15CompatibilityHelper.searchStringAndExpectedString[searchString]))
                            {
                                // The message uses the original operand rather than the lowercased
                                // copy, so the user sees the literal in its own casing.
                                var stringOperand = stringFunction.Operand.ToString();
                                // For example, a 150-character literal becomes its first 97
                                // characters plus "...", 100 characters in all. A literal of
                                // exactly 100 characters is kept whole.
                                if (stringOperand.Length > 100)
                                {
                                    stringOperand = stringOperand.Substring(0, 97) + "...";
                                }
                                var message = string.Format(this.MessageTemplate(), stringOperand,
                                    searchString, SP15CompatibilityHelper.searchStringAndExpectedString[searchString]);
                                this.Notify(target, message,
                                    new CodeInstruction(method, stringFunction).ImproveSummary(
                                        target.GetSummary()), notifications, method.GetSuppressMessageInfo());
                                // Leaving the key loop after the first match limits each literal
                                // to one notification, naming whichever key the map enumerates
                                // first.
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
