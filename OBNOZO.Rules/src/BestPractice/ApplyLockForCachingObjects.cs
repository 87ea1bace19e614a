/*
 * Reports places where a SharePoint object is put into the ASP.NET cache by a method that takes no
 * lock. Visit checks both Cache.Add and the Cache indexer setter. For each call site, CheckBoxType
 * skips methods that call Monitor.Enter anywhere, then locates the cached value's instruction with
 * GetMethodArgumentBeforeString. It reports only when the shared type check says that value is a
 * SharePoint object.
 */
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Rules.MemoryDisposal;

namespace OBNOZO.Rules.BestPractice
{
    [RuleMetadata(
        typeof(BestPracticesGroup),
        CheckId = "SPC050235",
        DisplayName = "Apply lock when caching SharePoint objects",
        Description = "Some SharePoint objects are not thread safe and caching can cause applications to fail and cause unexpected or unrelated user errors. To avoid this ensure locking of cached objects.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Apply lock when caching SharePoint objects in {0}.",
        Resolution = "Follow the instructions for locking the cache as described in 'Object Caching Techniques' (see link). \r\n" +
                     "<strong>Bad Practice</strong> \r\n" +
                     "<code>public void CacheData() \r\n" +
                     "{ \r\n" +
                     "  SPListItemCollection oListItems = DoQueryToReturnItems(); \r\n" +
                     "  cache.Add(\"ListItemCacheName\", oListItems, ..); \r\n" +
                     "}</code> \r\n" +
                     "<strong>Good Practice</strong> \r\n" +
                     "<code>private static object _lock =  new object(); \r\n" +
                     "public void CacheData() \r\n" +
                     "{ \r\n" +
                     "  SPListItemCollection oListItems = DoQueryToReturnItems();  \r\n" +
                     "  lock(_lock)  \r\n" +
                     "  { \r\n" +
                     "    cache.Add(\"ListItemCacheName\", oListItems, ..); \r\n" +
                     "  } \r\n" +
                     "} \r\n" +
                     "</code>",
        Links = new[] { "Object Caching Techniques", "http://msdn.microsoft.com/en-us/library/ee558270.aspx" })]
    public class ApplyLockForCachingObjects : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // Both ways of writing into the cache are covered: the Add method, and the indexer,
            // which compiles to a call to set_Item.
            CheckBoxType(assembly, notifications, @"System.Web.Caching.Cache", "Add");
            CheckBoxType(assembly, notifications, @"System.Web.Caching.Cache", "set_Item");
        }

        private void CheckBoxType(AssemblyFile assembly, NotificationCollection notifications, string typefullname,
            string method)
        {
            // Each element carries the calling method and the call instruction. The lock test
            // looks at the whole method, not the call's position. A C# lock statement compiles to
            // Monitor.Enter, so any lock anywhere in the method clears every cache write in it.
            foreach (var methodDef in assembly.MethodInvocationInstructions(typefullname, method).ToList())
            {
                // check if Add is preceded by a lock
                if (!methodDef.MethodDefinition.InvokesMethodOnType("System.Threading.Monitor", "Enter"))
                {
		            // The instruction found is taken as the start of the cached value, since the
		            // key is a string literal loaded just before it. A null result means no string
		            // load precedes the call, and the call is then not reported.
		            var argument = GetMethodArgumentBeforeString(methodDef.Instruction);
		            if (argument != null && InternalDisposeCheck.TypeOfInstructionIsSharePointObject(argument, methodDef.MethodDefinition))
		            {
		                var message = string.Format(this.MessageTemplate(), methodDef.FormattedForMessage);
		
		                // Create summary with all information of instruction; update description of summary to CodeInstruction method ! 
		                ElementSummary summary = methodDef.ImproveSummary(assembly.GetSummary());
		
		                this.Notify(assembly, message, summary, notifications, methodDef.GetSuppressMessageInfo());
		            }
	            }
            }
        }

        // Walks backwards from the call and returns the first instruction whose predecessor is an
        // ldstr, that is, the instruction right after the nearest preceding string load. For
        // cache.Add("key", items, ...) the ldstr of "key" is followed by the load of items, which
        // is returned. If the call itself follows an ldstr, the call is returned; if the method
        // start is reached first, the result is null.
        private Instruction GetMethodArgumentBeforeString(Instruction instruction)
        {

            for (Instruction i = instruction; i != null; i = i.Previous)
            {
                if (i.Previous != null)
                {
                    if (i.Previous.OpCode.Code == Code.Ldstr)
                        return i;
                }
            }

            return null;
        }
    }
}
