/*
 * Stand-in for the namespaces of ICSharpCode.NRefactory (not served) that files import without using
 * a type from them. The syntax tree itself is ICSharpCode.Decompiler.CSharp.Syntax.
 */
namespace ICSharpCode.NRefactory
{
}

namespace ICSharpCode.NRefactory.CSharp
{
}

namespace ICSharpCode.NRefactory.CSharp.TypeSystem
{
}

namespace ICSharpCode.NRefactory.Documentation
{
}

namespace ICSharpCode.NRefactory.TypeSystem
{
}

namespace ICSharpCode.NRefactory.TypeSystem.Implementation
{
}
