using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Cecil;
using ICSharpCode.Decompiler.Ast;
using ICSharpCode.Decompiler;
using ICSharpCode.Decompiler.CSharp.Syntax;
using Debugger = System.Diagnostics.Debugger;

namespace OBNOZO.Sdk.Model.Extensions
{
    public static class MonoCecilTreeExtensions
    {
        /// <summary>
        /// Clones the tree and walks original and clone in lockstep, each with its own stack.
        /// Children are pushed in reverse so they pop in document order, and since both trees have
        /// the same shape, each popped pair is a node and its copy. Each gets a
        /// SeltabexAstNodeAnnotation pointing at the other, and the clone is returned.
        /// </summary>
        public static AstNode MapAstAndClone(this SyntaxTree syntaxTree)
        {
            var clonedTree = syntaxTree.Clone();

            Stack<AstNode> stack = new Stack<AstNode>();
            Stack<AstNode> stack2 = new Stack<AstNode>();

            stack.Push(syntaxTree);
            stack2.Push(clonedTree);

            // The loop stops when the original's stack is empty, and because the clone has the
            // same shape, the second stack empties on the same pop.
            while (stack.Any())
            {

                var node1 = stack.Pop();
                var node2 = stack2.Pop();

                foreach (var child1 in node1.Children.Reverse())
                {
                    stack.Push(child1);
                }
                foreach (var child2 in node2.Children.Reverse())
                {
                    stack2.Push(child2);
                }

                var annotation1 = new SeltabexAstNodeAnnotation(){MappedNode = node2 };
                var annotation2 = new SeltabexAstNodeAnnotation() { MappedNode = node1};

                node1.AddAnnotation(annotation1);
                node2.AddAnnotation(annotation2);
            }

            return clonedTree;
        }


  




        public static SyntaxTree GetAst(this AssemblyDefinition assemblyDefinition)
        {
            // Ambiguous type names are fully qualified, using directives are emitted, XML
            // documentation is dropped, and using statements are not rebuilt from their
            // try/finally form.
            var decompilerSettings = new DecompilerSettings() { FullyQualifyAmbiguousTypeNames = true,UsingStatement=false,UsingDeclarations = true,ShowXmlDocumentation=false};
            var astBuilder = new AstBuilder(new DecompilerContext(assemblyDefinition.MainModule) { Settings = decompilerSettings });

            // With more than 200 top-level types, a type is added only when it refers to an
            // assembly other than its own and outside the IsIgnoredNamespace list. Smaller modules
            // add every non-enum type.
            if (assemblyDefinition.MainModule.Types.Count() > 200)
            {
                var addedTypes = 0;
                var notAdded = 0;
                foreach (var type in assemblyDefinition.MainModule.Types)
                {
                    if (!type.IsEnum)
                    {

                        //Skip .Net 3.5
                        if ((from r in type.AllUsedAssemblies() where r != assemblyDefinition.Name.Name select r).Where(r => !IsIgnoredNamespace(r)).Any())
                        {
                            try
                            {
                                // A type that AddType rejects with an exception is left out and
                                // the loop moves on, and the branch below does the same.
                                astBuilder.AddType(type);
                                addedTypes++;
                                continue;
                            }
                            catch
                            {
                                continue;
                            }
                        }
                        notAdded++;
                    }
                }
            }
            else
            {
                foreach (var type in assemblyDefinition.MainModule.Types)
                {
                    if (!type.IsEnum)
                    {
                        try
                        {
                            astBuilder.AddType(type);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // Transformations run once, after every accepted type is in the builder, and work on
            // the whole tree.
            astBuilder.RunTransformations();
            return astBuilder.SyntaxTree;
        }

        /// <summary>
        /// Matches assembly names exactly or by prefix, so System.Windows.Forms is ignored through
        /// the System.Windows prefix while System.Web is not.
        /// </summary>
        static bool IsIgnoredNamespace(string ns)
        {
            if (ns == "mscorlib")
                return true;
            if (ns == "System")
                return true;
            if (ns == "System.Core")
                return true;
            if (ns == "System.Configuration")
                return true;
            if (ns == "System.Design")
                return true;
            if (ns == "System.Drawing")
                return true;
            if (ns.StartsWith("System.Windows"))
                return true;
            if (ns.StartsWith("System.Collections"))
                return true;
            if (ns.StartsWith("System.Xml"))
                return true;
            if (ns.StartsWith("System.Runtime.Remoting"))
                return true;
            if (ns.StartsWith("System.Runtime.Serialization"))
                return true;
            if (ns.StartsWith("System.Globalization"))
                return true;

            return false;
        }

        public static SyntaxTree GetNormalizedAst(this AssemblyDefinition assemblyDefinition)
        {
            var ast = assemblyDefinition.GetAst().MapAstAndClone();
            ast.AcceptVisitor(new MonoAstNormalizationVisitor());
            // Cloning keeps each node's runtime type, so the returned root is the cloned
            // SyntaxTree.
            return ast as SyntaxTree;
        }

        /// <summary>
        /// Rewrites the given tree in place and returns the same instance.
        /// </summary>
        public static SyntaxTree Normalize(this SyntaxTree syntaxTree, SyntaxTree preservedTree)
        {
            syntaxTree.AcceptVisitor(new MonoAstNormalizationVisitor());
            return syntaxTree;
        }

        public static SyntaxTree GetAst(this MethodDefinition methodDefinition)
        {
            // Unlike the assembly overload, using directives are left out, and the context's
            // current type is the method's declaring type.
            var decompilerSettings = new DecompilerSettings() { FullyQualifyAmbiguousTypeNames = true, UsingStatement = false, UsingDeclarations = false };
            var astBuilder = new AstBuilder(new DecompilerContext(methodDefinition.Module) { Settings = decompilerSettings, CurrentType = methodDefinition.DeclaringType });

            // Only this method is added, and RunTransformations is not called, so the tree is
            // exactly what AddMethod builds.
            astBuilder.AddMethod(methodDefinition);
            return astBuilder.SyntaxTree;
        }
    }
}
