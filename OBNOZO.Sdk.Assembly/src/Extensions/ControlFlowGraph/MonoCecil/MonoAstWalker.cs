/*
 * Builds the flow blocks of a syntax tree. Every node gets an id in document order (a parent's id
 * is below its children's, and a subtree's ids are one run), then MonoAstVisitors describes each
 * node and names the statements control can go to from it. A block starts at every declaration,
 * at every node the visitors mark as a new block or name as a successor, and at every statement
 * control falls through to from the end of a block. A block that names no successor and does not
 * leave the method falls through to the statement that follows its last node, found by climbing
 * to the nearest ancestor with a following sibling: an else branch, a catch clause or anything
 * outside the enclosing declaration is never that statement, and a loop body's end leaves the
 * loop. The block of a method, constructor or accessor is an entry, where paths start.
 */
using System.Collections.Generic;
using System.Linq;
using ICSharpCode.Decompiler.CSharp.Syntax;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.MonoCecil
{
    public class MonoAstWalker : AstWalker<AstNode>
    {
        private static readonly MonoAstVisitors Visitors = new MonoAstVisitors();

        public MonoAstWalker(AstNode root)
        {
            AddRange(root.DescendantsAndSelf);
            SetIds();

            var links = this.ToDictionary(node => node, node => node.AcceptVisitor(Visitors));
            var nodes = this.Where(node => links[node] != null).ToList();
            var nodeSet = new HashSet<AstNode>(nodes);

            var leaders = new HashSet<AstNode>(nodes.Where(node => node is EntityDeclaration || links[node].NewBlock));
            leaders.UnionWith(nodes.SelectMany(node => links[node].Successors).Where(node => node != null && nodeSet.Contains(node)));

            // A fall-through target that is not yet a block start splits a block, which can give a
            // new fall-through, so this runs until no start is added.
            List<List<AstNode>> blocks;
            var added = true;
            while (added)
            {
                added = false;
                blocks = SplitIntoBlocks(nodes, leaders);
                foreach (var block in blocks)
                {
                    var next = FallThrough(block, links);
                    if (next != null && nodeSet.Contains(next) && leaders.Add(next))
                    {
                        added = true;
                    }
                }
            }

            blocks = SplitIntoBlocks(nodes, leaders);
            FlowBlock<AstNode> previous = null;
            var entityBlocks = new Dictionary<AstNode, FlowBlock<AstNode>>();
            foreach (var blockNodes in blocks)
            {
                var leader = blockNodes[0];
                var parentNode = leader.Ancestors.OfType<EntityDeclaration>().FirstOrDefault();
                FlowBlock<AstNode> parent;
                entityBlocks.TryGetValue(parentNode ?? root, out parent);
                var flowBlock = new FlowBlock<AstNode>
                {
                    Id = BlockId,
                    Start = leader,
                    End = blockNodes[blockNodes.Count - 1],
                    BlockType = leader.GetType(),
                    Role = GetRole(leader),
                    ParentNode = parentNode,
                    Parent = parent,
                    Previous = previous
                };
                if (previous != null)
                {
                    previous.Next = flowBlock;
                }
                previous = flowBlock;
                if (leader is EntityDeclaration)
                {
                    entityBlocks[leader] = flowBlock;
                }
                FlowBlocks.Add(flowBlock);

                foreach (var node in blockNodes)
                {
                    var instruction = links[node].SimpleInstruction;
                    instruction.IsCodeLine = links[node].IsCodeLine;
                    flowBlock.Instructions.Add(node);
                    flowBlock.SimpleInstructions.Add(instruction);
                    ControlFlowGraphIndex.AddBlockForNode(node, flowBlock, instruction.Id);
                    ControlFlowGraphIndex.SimpleInstructionIndex.TryAdd(instruction.Id, instruction);
                    if (node is MethodDeclaration)
                    {
                        MethodDeclarations.Add(instruction);
                        ControlFlowGraphIndex._methodDeclarationIndex.Add(instruction.Id);
                    }
                    if (links[node].Successors.Any(s => s != null))
                    {
                        ControlFlowGraphIndex.NodesUnlinked.Add(System.Tuple.Create(node, links[node].Successors.Where(s => s != null).ToList()));
                    }
                }

                var next = FallThrough(blockNodes, links);
                if (next != null)
                {
                    ControlFlowGraphIndex.NodesUnlinked.Add(System.Tuple.Create(blockNodes[blockNodes.Count - 1], new List<AstNode> { next }));
                }
            }

            LinkBlocks(ControlFlowGraphIndex.NodesUnlinked);
            ControlFlowGraphIndex.ClearNodesUnlinked();
        }

        /// <summary>
        /// Numbers the nodes in document order. A node that shares its id annotation with another
        /// (the normalization copies annotations onto the nodes it makes) gets its own, which keeps
        /// the mapped node.
        /// </summary>
        private void SetIds()
        {
            var annotations = new HashSet<SeltabexAstNodeAnnotation>();
            foreach (var node in this)
            {
                var annotation = node.Annotation<SeltabexAstNodeAnnotation>();
                if (annotation != null && !annotations.Add(annotation))
                {
                    node.RemoveAnnotations<SeltabexAstNodeAnnotation>();
                    annotation = new SeltabexAstNodeAnnotation { MappedNode = annotation.MappedNode };
                    node.AddAnnotation(annotation);
                    annotations.Add(annotation);
                }
                node.SetId(NodeId);
            }
        }

        private static List<List<AstNode>> SplitIntoBlocks(List<AstNode> nodes, HashSet<AstNode> leaders)
        {
            var blocks = new List<List<AstNode>>();
            foreach (var node in nodes)
            {
                if (blocks.Count == 0 || leaders.Contains(node))
                {
                    blocks.Add(new List<AstNode>());
                }
                blocks[blocks.Count - 1].Add(node);
            }
            return blocks;
        }

        /// <summary>
        /// The statement a block falls through to, or null when one of its nodes names successors
        /// or leaves the method, or when nothing follows inside the declaration.
        /// </summary>
        private static AstNode FallThrough(List<AstNode> block, Dictionary<AstNode, FlowBlockLinks<AstNode>> links)
        {
            if (block.Any(node => links[node].Return || links[node].Successors.Any(s => s != null)))
            {
                return null;
            }
            for (var node = block[block.Count - 1]; node.Parent != null && !(node.Parent is EntityDeclaration); node = node.Parent)
            {
                if (node.Role == IfElseStatement.TrueRole)
                {
                    continue;
                }
                var sibling = node.NextSibling;
                while (sibling is CatchClause)
                {
                    sibling = sibling.NextSibling;
                }
                if (sibling != null)
                {
                    return sibling;
                }
            }
            return null;
        }

        private static FlowBlockRoles.Role GetRole(AstNode leader)
        {
            if (leader is MethodDeclaration || leader is ConstructorDeclaration || leader is Accessor)
                return FlowBlockRoles.Role.Entry;
            if (leader.Role == TryCatchStatement.TryBlockRole)
                return FlowBlockRoles.Role.Try;
            if (leader is CatchClause)
                return FlowBlockRoles.Role.Catch;
            if (leader.Role == TryCatchStatement.FinallyBlockRole)
                return FlowBlockRoles.Role.Finally;
            return FlowBlockRoles.Role.Body;
        }
    }
}
