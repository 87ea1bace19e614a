/*
 * Builds a control-flow graph over a syntax tree, either for a whole assembly as soon as it is
 * constructed or for one namespace once BeginInit is called. Populate hands the root node to
 * MonoAstWalker and copies its flow blocks, index and method declarations. It then finds all
 * paths, gives every simple instruction a Start/End node-id range and builds a lookup of flow
 * blocks by id.
 */
using System.Linq;
using Mono.Cecil;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.MonoCecil;
using ICSharpCode.Decompiler.CSharp.Syntax;
using ICSharpCode.Decompiler.Ast;
using ICSharpCode.Decompiler;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.MonoCecil
{
    public class MonoControlFlowGraph : ControlFlowGraph<AstNode>
    {
        /// <summary>
        /// Set only by the namespace constructor; stays null when the graph is built from an
        /// assembly.
        /// </summary>
        private AstNode _namespace;

        /// <summary>
        /// Precondition: the instance came from the namespace constructor, otherwise the cast
        /// yields null and reading FullName throws.
        /// </summary>
        public override void BeginInit()
        {
            this.Identifier = ((NamespaceDeclaration)_namespace).FullName;
            Populate(_namespace);
        }

        public override void EndInit()
        {
        }

        public MonoControlFlowGraph(AssemblyDefinition assemblyDefinition)
        {
            Ast = assemblyDefinition.GetNormalizedAst();
            Populate(Ast);
        }

        public MonoControlFlowGraph(NamespaceDeclaration @namespace)
        {
            _namespace = @namespace;
        }

        private void Populate(AstNode astNode)
        {
            AstWalker = new MonoAstWalker(astNode);
            FlowBlocks = AstWalker.FlowBlocks;

            // With no flow blocks, the index, method declarations, paths and id lookup are left
            // unassigned.
            if (FlowBlocks.Count == 0)
                return;

            Index = AstWalker.ControlFlowGraphIndex;
            MethodDeclarations = AstWalker.MethodDeclarations;
            Paths = FlowBlockPathSeeker<AstNode>.SeekAll(FlowBlocks);
            // Must run after Index is assigned, because SetNodeIds looks nodes up through it.
            SetNodeIds();
            // ToDictionary throws if two flow blocks share an Id.
            FlowBlockIdIndex =
                (from f in FlowBlocks.AsEnumerable()
                 select new { f.Id, f })
                .ToDictionary(f => f.Id, f => f.f);
        }

        private void SetNodeIds()
        {
            var instructions = (from flowBlock in FlowBlocks.AsEnumerable() from instruction in flowBlock.SimpleInstructions select instruction).ToArray();

            var i = instructions.Count();
            while (i > 0)
            {
                i--;
                var instruction = instructions[i];
                // Example: a node whose next sibling has id 13 gets End 13; with no next sibling,
                // or a sibling id of -1, End is the id of the node GetLastDescendant reaches.
                instruction.Start = instruction.Id;

                var node = Index.GetNodeById(instruction.Id);

                if (node.NextSibling != null)
                {
                    var nextSibling = node.NextSibling.GetId();
                    instruction.End = ((nextSibling == -1) ? GetLastDescendant(node).GetId() : nextSibling).Value;
                }
                else
                    instruction.End = GetLastDescendant(node).GetId().Value;
            }
        }

        /// <summary>
        /// Takes the last child at each level down to a leaf; a node with no children is itself
        /// returned.
        /// </summary>
        private AstNode GetLastDescendant(AstNode node)
        {
            var lastChild = node;
            while (true)
            {
                if (!lastChild.Children.Any())
                    return lastChild;
                lastChild = lastChild.Children.Last();
            }
        }

        /// <summary>
        /// Assigned only by the assembly constructor; graphs built from a namespace leave it null.
        /// </summary>
        public SyntaxTree Ast { get; private set; }
    }
}
