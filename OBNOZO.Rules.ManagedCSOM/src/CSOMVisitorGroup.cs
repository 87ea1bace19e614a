namespace OBNOZO.Rules.ManagedCSOM
{
    using System.Reflection;
    using System.ComponentModel;
    using OBNOZO.Sdk;

    /// <summary>
    /// Correctness rules group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Correctness")]
    [Description("Correctness rules check managed client side object model code.")]
    [VisitorGroupMetadata(Category = "Correctness", Description = "Correctness rules check managed client side object model code.")]
    public class CSOMCorrectnessGroup : IVisitorGroup { }

    /// <summary>
    /// Best practices rules group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Best Practices")]
    [Description("Best Practice rules check managed client side object model code.")]
    [VisitorGroupMetadata(Category = "Best Practices", Description = "Best Practice rules check managed client side object model code.")]
    public class CSOMBestPracticesGroup : IVisitorGroup { }

    /// <summary>
    /// Performance rules group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Performance")]
    [Description("Performance rules check managed client side object model code.")]
    [VisitorGroupMetadata(Category = "Performance", Description = "Performance rules check managed client side object model code.")]
    public class CSOMPerformance : IVisitorGroup { }

    /// <summary>
    /// Disposal rules group.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Category("Memory Disposal")]
    [Description("Disposal rules check managed client side object model code.")]
    [VisitorGroupMetadata(Category = "Memory Disposal", Description = "Disposal rules check managed client side object model code.")]
    public class CSOMDisposal : IVisitorGroup { }
}
