/*
 * Declares the Memory Disposal rule category. The class has no members, so its name and
 * description come only from the attributes on it.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("Memory Disposal")]
    [Description("Rules to warn for potential memory leaks due to wrong object disposal.")]
    [VisitorGroupMetadata(Category = "Memory Disposal",
    Description = "Rules to warn for potential memory leaks due to wrong object disposal.")]
    public class MemoryDisposalGroup : IVisitorGroup
    {

    }
}
