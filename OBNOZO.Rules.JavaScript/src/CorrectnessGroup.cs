using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Resources;

// A corectness group has been defined.
namespace OBNOZO.Rules.JavaScript
{
    /// <summary>
    /// This class defines the 'Corectness' group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Correctness")]
    [Description("Correctness rules check the JavaScript code for correct usage.")]
    [VisitorGroupMetadata(Category = "Corectness", Description = "Correctness rules check the JavaScript code for correct usage.")]
    public class CorrectnessGroup : IVisitorGroup
    {
    }
}
