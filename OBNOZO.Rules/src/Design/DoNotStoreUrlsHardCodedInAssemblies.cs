/*
 * Scans the IL of assemblies that reference SharePoint for string literals that look like page or
 * web service URLs. Every method with a body is walked, and only ldstr instructions are kept. Each
 * literal that starts with 'http' and contains '.aspx' or '.asmx' produces a notification carrying
 * the method and the instruction's location.
 */
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBNOZO.Rules.Design
{
    /// <summary>
    /// Avoid hard coded URLs in managed code (SPC040209).
    /// </summary>
    [RuleMetadata(typeof(DesignGroup)
        , CheckId = "SPC040209"
        , DisplayName = "Do not store Urls hardcoded in Assembly"
        , Description = "Remove hard coded Urls from the code and make them configurable."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Remove hard coded Url '{0}' from Assembly."
        , Resolution = "Remove the string from the code and make it configurable e.g. via PropertyBag or a SharePoint list."
        , Remarks = "The rule can only check for fixed strings in the code which start with 'http' and contains '.aspx'. This is done to avoid problems with xml namespaces which also are Urls."
    )]
    public class DoNotStoreUrlsHardCodedInAssemblies : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies without a SharePoint reference are skipped before any method is examined.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;//nothing to do
            }
            foreach (MethodDefinition method in assembly.AllMethodDefinitions())
            {
                // Abstract, extern and interface methods have no body and so no instructions to
                // scan.
                if (!method.HasBody)
                {
                    continue;
                }
                // Only ldstr instructions load string literals, so every other opcode is filtered
                // out here.
                IEnumerable<Mono.Cecil.Cil.Instruction> instructions = from instruction in method.Body.Instructions where instruction.OpCode.Code == Mono.Cecil.Cil.Code.Ldstr select instruction;
                foreach (var codeInstruction in instructions)
                {
                    string value = codeInstruction.Operand.ToString();
                    // Both tests lower-case the literal first. A literal beginning 'HTTPS' and
                    // ending '.ASPX' matches, while an XML namespace string with no page or
                    // service extension does not.
                    if (value.ToLower().StartsWith("http"))
                    {
                        if (value.ToLower().Contains(".aspx") || value.ToLower().Contains(".asmx"))
                        {
                            //improve comment with the element system
                            String message = string.Format(this.MessageTemplate(), value);
                            // Each occurrence is reported, so the same URL used in two methods
                            // gives two notifications. Each one is suppressible through its own
                            // method's suppress info.
                            this.Notify(assembly, message, new CodeInstruction(method, codeInstruction).ImproveSummary(assembly.GetSummary(true)), notifications, method.GetSuppressMessageInfo());
                        }
                    }                 
                }
            }
        }
    }
}
