/*
 * Names the Operations report category through attributes on an empty IVisitorGroup class, keeping
 * the Category and VisitorGroupMetadata values identical.
 */
using OBNOZO.Sdk;
using System.ComponentModel;
using System.Reflection;

namespace OBNOZO.Metrics
{
    [Obfuscation(Exclude = true)]
    [Category("Operations"), Description("Tells which requirements the application needs regarding operation.")]
    [VisitorGroupMetadata(Category = "Operations", Description = "Tells which requirements the application needs regarding operation.")]
    public class OperationsGroup : IVisitorGroup
    {
    }
}
