/*
 * Tags NRefactory syntax nodes with integer ids kept in an annotation, decides whether a node sits
 * inside a loop, and finds the line of a node within the rendered text of its enclosing method.
 * GetSummary drives the line search. It renders the node and the method with the same Allman
 * options, scans the method's CRLF-separated lines for the node text, and falls back to
 * SearchForCorrectLineNumber when several lines match. The line found is written into the
 * assembly's summary, along with the type and method named by the Cecil MethodDefinition
 * annotation on the enclosing declaration. SearchForCorrectLineNumber edits the tree for a moment
 * and undoes the edit before it returns.
 */
namespace OBNOZO.Sdk.Model.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::Mono.Cecil;
    using global::Mono.Cecil.Cil;
    using ICSharpCode.Decompiler.CSharp.OutputVisitor;
    using ICSharpCode.Decompiler.CSharp.Syntax;

    public static class MonoAstNodeExtensions
    {
        /// <summary>
        /// Returns -1, never null, for a null node or one never given an id by SetId, so an
        /// unannotated node compares lower than any id that was set.
        /// </summary>
        public static int? GetId(this AstNode node)
        {
            if (node == null)
                return -1;

            var nodeInfo = node.Annotation<SeltabexAstNodeAnnotation>();
            if (nodeInfo == null)
                return -1;

            return nodeInfo.Id;
        }

        /// <summary>
        /// Keeps at most one id annotation per node: an existing annotation is overwritten rather
        /// than a second one added.
        /// </summary>
        public static void SetId(this AstNode node, int id)
        {
            if (node.Annotation<SeltabexAstNodeAnnotation>() == null)
            {
                node.AddAnnotation(new SeltabexAstNodeAnnotation {Id = id});
            }
            else
            {
                node.Annotation<SeltabexAstNodeAnnotation>().Id = id;
            }
        }

        public static bool InLoop(this AstNode node)
        {
            var id = node.GetId();
            AstNode parent = node.Parent;
            // Any while, for, do or foreach ancestor found before reaching the method declaration
            // makes the node count as inside a loop; outside a method (a constructor, say) the
            // climb ends at the root and only the loops count.
            while (!(parent is MethodDeclaration))
            {
                if (parent == null)
                    return false;
                if (parent is WhileStatement || parent is ForStatement || parent is DoWhileStatement || parent is ForeachStatement)
                    return true;
                parent = parent.Parent;
            }
            var method = (MethodDeclaration)parent;
            // With no loop ancestor, a goto in the same method counts when the goto statement's id
            // is greater than the node's id and its GotoToken's id is at most the node's id; for
            // example node 5, goto statement 8 and token 3 give true.
            foreach (var gotoStatement in method.Descendants.OfType<GotoStatement>())
            {
                var gotoStatementId = gotoStatement.GetId();
                var gotoTokenId = gotoStatement.GotoToken.GetId();

                if (gotoStatementId > id && gotoTokenId <= id)
                    return true;
            }

            return false;
        }

        public static ElementSummary GetSummary(this AstNode node, AssemblyFile assembly)
        {
            var summary = assembly.GetSummary(null, true);
            var source = node.GetMethodSourceCode();
            var lines = source.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            var instructionToReport = node.ToString(GetCSharpFormattingOptions());
            int line = lines.ToList().FindIndex(s => s.Contains(instructionToReport)) + 1;
            //if node.ToString is part of the source code it's not unique. search for a better result
            if (lines.Count(s => s.Contains(instructionToReport)) > 1)
            {
                line = node.SearchForCorrectLineNumber(source);
            }
            //if still zero assume single string to search for is a multiline string
            if (line == 0 && instructionToReport.Contains("\n"))
            {
                // Only the text before the first line feed is searched, with its carriage return
                // dropped, because after the CRLF split no single line can hold the whole rendered
                // node.
                var singleLine = instructionToReport.Substring(0, instructionToReport.IndexOf("\n", StringComparison.Ordinal));
                //remove linebreak in single line search
                singleLine = singleLine.Replace("\r", "");
                line = lines.ToList().FindIndex(s => s.Contains(singleLine)) + 1;
            }
            // The enclosing method or constructor's Cecil definition supplies the type and method
            // names appended to the file name below.
            var method = node.FindMethodOfAstNode();
            var type = method.DeclaringType.FullName;
            var methodName = method.Name;
            summary = method.ImproveSummary(summary, source);
            summary.LineNumber = line;
            summary.SourceCodeLineNumber = line;
            
            summary.WspRelativeFilename = summary.WspRelativeFilename + ", Type '" + type + "', Method '" + methodName + "'";

            return summary;
        }

        /// <summary>
        /// Starts at the parent, so a declaration passed in is not matched against itself; returns
        /// null once the root is reached without a method or constructor.
        /// </summary>
        private static MethodDefinition FindMethodOfAstNode(this AstNode node)
        {
            var n = node.Parent;
            while(true)
            {
                if (n is MethodDeclaration)
                    return (n as MethodDeclaration).Annotation<MethodDefinition>();
                if (n is ConstructorDeclaration)
                    return (n as ConstructorDeclaration).Annotation<MethodDefinition>();
                if (n.Parent == null)
                {
                    node.ToString(GetCSharpFormattingOptions());
                    return null;
                }
                n = n.Parent;
            }
        }

        /// <summary>
        /// Every rendering here uses these options so that node text and method text are laid out
        /// alike and substring matches can succeed.
        /// </summary>
        static CSharpFormattingOptions GetCSharpFormattingOptions()
        {
            return FormattingOptionsFactory.CreateAllman();
        }

        private static int SearchForCorrectLineNumber(this AstNode node, string source)
        {
            var nodeSource = node.ToString(GetCSharpFormattingOptions());
            var lines = source.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // Every 1-based line that contains the node's own text; the final step picks one of
            // these candidates.
            List<int> lineNumbers = lines.ToList().Select((s, i) => new {s, i}).Where(n => n.s.Contains(nodeSource)).Select(n => n.i+1).ToList();

            AstNode nodeToInsertCommentTo = node;
            var fullLineCode = nodeSource;
            // For single-line node text, the nearest ancestor whose tab-stripped rendering spans
            // lines supplies both the text to match and the place for the marker comment.
            if (!fullLineCode.Contains("\n"))
            {
                AstNode n = node.Parent;
                while(n != null)
                {
                    fullLineCode = n.ToString(GetCSharpFormattingOptions()).Replace("\t", "");
                    //basically what's the most inner single line we can get better accuracy with
                    if (fullLineCode.Contains("\n"))
                    {
                        nodeToInsertCommentTo = n;
                        break;
                    }
                    n = n.Parent;
                }
            }
            // The chosen text is flattened to one line and accepted only if exactly one source
            // line contains it.
            fullLineCode = fullLineCode.Replace("\n", "").Replace("\r", "").Replace("\t", "");
            var fullLineNumbers = lines.ToList().Select((s, i) => new {s, i}).Where(n => n.s.Contains(fullLineCode)).Select(n => n.i+1).ToList();
            if (fullLineNumbers.Count == 1)
                return fullLineNumbers[0];

            //lines not unique. add comment to the node line and search for comment. closes result works
            var comment = new Comment("______OBNOZO_____");
            // The marker is inserted before the target and the method is rendered again. The
            // marker is removed straight after, so later renderings of the tree do not show it.
            nodeToInsertCommentTo.Parent.InsertChildBefore(nodeToInsertCommentTo, comment, Roles.Comment);

            var newMethodSource = nodeToInsertCommentTo.GetMethodSourceCode();
            comment.Remove();
            var newLines = newMethodSource.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            var lineOfComment = newLines.ToList().FindIndex(s => s.Contains("______OBNOZO_____"));
            // Picks the candidate nearest the marker's 0-based index; the stable sort sends ties
            // to the earlier line, and no candidates give 0. Candidates 3 and 9 with the marker at
            // 8 give 9.
            return lineNumbers.OrderBy(i => Math.Abs(i - lineOfComment)).FirstOrDefault();

        }

        /// <summary>
        /// Renders the nearest enclosing method or constructor with the shared options, starting
        /// from the parent; returns null when there is none.
        /// </summary>
        private static string GetMethodSourceCode(this AstNode node)
        {
            AstNode md = node.Parent;
            while(true)
            {
                if (md is MethodDeclaration)
                {
                    return (md as MethodDeclaration).ToString(GetCSharpFormattingOptions());
                }
                if (md is ConstructorDeclaration)
                {
                    return (md as ConstructorDeclaration).ToString(GetCSharpFormattingOptions());
                }
                if (md.Parent == null)
                {
                    return null;
                }
                md = md.Parent;
            }
        }

        static AssemblyTypeReference GetAssemblyTypeReference(AssemblyFile inAssembly, TypeDefinition inType)
        {
            return inAssembly.TypeDefinitions.FirstOrDefault(t => t.TypeDefinition == inType);
        }
        
        /// <summary>
        /// Returns null when the declaring type has no matching entry in the assembly's type
        /// definitions.
        /// </summary>
        static AssemblyMethodReference GetAssemblyMethodReference(AssemblyFile inAssembly, MethodDefinition inMethod)
        {
            var typeReference = MonoAstNodeExtensions.GetAssemblyTypeReference(inAssembly, inMethod.DeclaringType);
            if (typeReference != null)
            {
                return typeReference.MethodDefinitions.FirstOrDefault(m => m.MethodDefinition == inMethod);
            }
            return null;
        }

    }

}
