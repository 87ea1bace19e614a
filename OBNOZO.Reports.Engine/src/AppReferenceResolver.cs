/*
 * Supplies RazorEngine with the assemblies to reference when compiling report templates. It starts
 * from the assemblies already in use, picks three runtime assemblies from them by name, then adds
 * the assemblies of fixed types and of every type in ReferenceLocator.LoadedTypes. The list is
 * built lazily as the compiler enumerates it.
 */
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Msagl.Drawing;
using RazorEngine.Compilation;
using RazorEngine.Compilation.ReferenceResolver;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk.Model;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Web;

/// <summary>
/// http://razorengine.codeplex.com/wikipage?title=Including%20Referenced%20Assemblies&amp;referringTitle=Documentation
/// </summary>
internal sealed class AppReferenceResolver : IReferenceResolver
{
    public IEnumerable<CompilerReference> GetReferences(TypeContext context = null, IEnumerable<CompilerReference> includeAssemblies = null)
    {
        // Turns the current references into file paths so ReferenceLocator can search them by
        // assembly name.
        var assemblies = new UseCurrentAssembliesReferenceResolver().GetReferences(context, includeAssemblies).Select(r => r.GetFile()).ToArray();
        
        yield return CompilerReference.From(ReferenceLocator.FindReference(assemblies, "System.Runtime"));
        yield return CompilerReference.From(ReferenceLocator.FindReference(assemblies, "Microsoft.CSharp"));
        yield return CompilerReference.From(ReferenceLocator.FindReference(assemblies, "System.Dynamic.Runtime"));
        
        yield return CompilerReference.From(typeof(AppReferenceResolver).Assembly);
        yield return CompilerReference.From(typeof(System.Drawing.Bitmap).Assembly);
        yield return CompilerReference.From(typeof(RazorEngine.Compilation.ReferenceResolver.IReferenceResolver).Assembly); //for RazorEngine things.

        yield return CompilerReference.From(typeof(OBNOZO.Sdk.Model.SharePointApplication).Assembly);
        yield return CompilerReference.From(typeof(SerializedNotificationSeverity).Assembly);
        // The runtime binder assembly lets compiled templates use dynamic members.
        yield return CompilerReference.From(typeof(Microsoft.CSharp.RuntimeBinder.Binder).Assembly);
        // Adds the assembly of each loaded type, so one assembly can be yielded more than once.
        foreach (var addItem in ReferenceLocator.LoadedTypes.Values)
        {
            yield return CompilerReference.From(addItem.Assembly);
        }
    }
}
