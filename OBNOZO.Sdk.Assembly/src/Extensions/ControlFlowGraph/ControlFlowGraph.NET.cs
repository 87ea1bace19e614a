/*
 * Indexes a built graph's syntax nodes, blocks and simplified instructions so that rule checks can
 * find them by id, by enclosing method, or by the type, name or full name of a member reference or
 * invocation. NodeHelpers only derives ids for NRefactory AstNode values. The instruction list is
 * copied from the concurrent index on first use and drives the method and line-number lookups. A
 * logger that runs only in DEBUG builds appends text to files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ICSharpCode.Decompiler.CSharp.Syntax;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public static class NodeHelpers
    {
        /// <summary>
        /// Returns the node's text for AstNode values and an empty string for any other node type.
        /// </summary>
        public static string GetSecondaryCheckValue<T>(T node)
        {
            if (node is AstNode)
            {
                return (node as AstNode).ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Finds the hash code for a node regardless of the type of node
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="node"></param>
        /// <returns>The hash code of a NRefactory.AstNode or Mono.Cecil.Instruction. Returns 0 if transform not possible.</returns>
        public static int? GetId<T>(T node)
        {
            if (node is AstNode)
            {
                return (node as AstNode).GetId();
            }
            // Any non-AstNode maps to 0, not null, so callers that test for null still receive 0
            // as a real key.
            return 0;
        }
    }

    public class ControlFlowGraphIndex<T>
    {
        public List<Tuple<T, List<T>>> NodesUnlinked = new List<Tuple<T, List<T>>>();

        /// <summary>
        /// Maps a node id to the node and the block that contains it; AddBlockForNode fills it and
        /// the lookups below read it.
        /// </summary>
        private readonly Dictionary<int, Tuple<T, FlowBlock<T>>> _nodeToBlockIndex =
            new Dictionary<int, Tuple<T, FlowBlock<T>>>();

        internal List<int> _methodDeclarationIndex = new List<int>();

        public System.Collections.Concurrent.ConcurrentDictionary<int, SimpleCfgInstruction> SimpleInstructionIndex =
            new System.Collections.Concurrent.ConcurrentDictionary<int, SimpleCfgInstruction>();

        /// <summary>
        /// Built lazily by SimpleInstructionsList; the method and line-number lookups rely on
        /// that property to build it before this field is read.
        /// </summary>
        private List<SimpleCfgInstruction> _simpleInstructionsList;

        public void ClearNodesUnlinked()
        {
            // Assigns a new list rather than clearing the old one, so anyone still holding the old
            // list keeps its contents.
            NodesUnlinked = new List<Tuple<T, List<T>>>();
        }

        public FlowBlock<T> GetBlockForNode(T node)
        {
            if (node == null)
            {
                return null;
            }
            var nullableId = NodeHelpers.GetId(node);
            if (nullableId == null)
            {
                return null;
            }
            var id = (int) nullableId;
            if (_nodeToBlockIndex.ContainsKey(id))
            {
                return _nodeToBlockIndex[id].Item2;
            }
            return null;
        }

        public FlowBlock<T> GetBlockForNodeId(int id)
        {
            if (_nodeToBlockIndex.ContainsKey(id))
            {
                return _nodeToBlockIndex[id].Item2;
            }
            return null;
        }

        public T GetNodeById(int nodeId)
        {
            // Unlike GetBlockForNodeId, this indexer throws KeyNotFoundException for an unknown
            // id.
            return _nodeToBlockIndex[nodeId].Item1;
        }

        public T GetMethodBySubNodeId(int nodeId)
        {
            var methodId = GetMethodIdBySubNodeId(nodeId);
            return GetNodeById(methodId);
        }

        public int GetMethodIdBySubNodeId(int nodeId)
        {
            // Takes the CfgMethodDeclaration with the highest Id below nodeId. With
            // declarations 10 and 40, node 55 gives 40. Max throws
            // InvalidOperationException when no declaration comes before the node.
            return
                SimpleInstructionsList.OfType<CfgMethodDeclaration>().Where(i => i.Id < nodeId).Max(i => i.Id);

        }

        public int GetLineNumberInMethodForNodeId(int nodeId)
        {
            var methodId = GetMethodIdBySubNodeId(nodeId);

            return
                _simpleInstructionsList.Count(i => i.IsCodeLine != null && (i.Id > methodId && i.Id <= nodeId && i.IsCodeLine == true)) +1;
        }

        public void AddBlockForNode(T node, FlowBlock<T> flowBlock)
        {
            int? id = node.GetHashCode();
            AddBlockForNode(node, flowBlock, id);
        }

        public void AddBlockForNode(T node, FlowBlock<T> flowBlock, int? id)
        {
            if (id == null)
            {
                return;
            }
            var nodeBlockPair = new Tuple<T, FlowBlock<T>>(node, flowBlock);
            var intId = (int) id;
            // Dictionary.Add throws ArgumentException if the id is already present, so each id can
            // be registered only once.
            _nodeToBlockIndex.Add(intId, nodeBlockPair);
        }

        public List<SimpleCfgInstruction> SimpleInstructionsList
        {
            get
            {
                // Built once from SimpleInstructionIndex, so instructions added to the index later
                // do not appear in this list.
                return _simpleInstructionsList ??
                       (_simpleInstructionsList = SimpleInstructionIndex.Select(f => f.Value).ToList());
            }
        }

        public List<CfgMemberReferenceExpression> GetNodeIdsByMemberReferenceTypeAndName(string type, string name)
        {
            // Matches on both DeclaringType and Name by exact string equality, and returns an
            // empty list when nothing matches.
            return
                SimpleInstructionIndex.Values.OfType<CfgMemberReferenceExpression>()
                                      .Where(m => m.DeclaringType == type && m.Name == name)
                                      .ToList();
        }

        public List<int> GetNodeIdByMemberReferenceSignature(string methodSignature)
        {
            return
                SimpleInstructionIndex.Values.OfType<CfgMemberReferenceExpression>()
                                      .Where(m => m.FullName == methodSignature)
                                      .Select(m => m.Id).
                                      ToList();
        }

        public string GetMemberReferenceFullNameById(int id)
        {
            return
                SimpleInstructionIndex.Values.OfType<CfgMemberReferenceExpression>()
                                      .Where(m => m.Id == id)
                                      .Select(m => m.FullName).
                                      First();
        }

        public List<CfgInvocationExpression> GetMethodInvocationsByMethodTypeAndName(string type, string name)
        {
            return
                SimpleInstructionIndex.Values.OfType<CfgInvocationExpression>()
                                      .Where(m => m.DeclaringType == type && m.Name == name)
                                      .ToList();
        }

        public List<CfgInvocationExpression> GetMethodInvocationsByMethodInvocationSignature(string methodSignature)
        {
            return
                SimpleInstructionIndex.Values.OfType<CfgInvocationExpression>()
                                      .Where(m => m.FullName == methodSignature)
                                      .ToList();
        }
    }

    public static class DebugLogger
    {
        private static readonly string
            SErrorTime;


        static DebugLogger()
        {
            string year = DateTime.Now.Year.ToString();
            string month = DateTime.Now.Month.ToString();
            string day = DateTime.Now.Day.ToString();
            // Month and day are not zero padded, so the stamp's length varies.
            SErrorTime = year + month + day;


        }

        /// <summary>
        /// ConditionalAttribute removes every call to Log from builds without the DEBUG symbol.
        /// </summary>
        [Conditional("DEBUG")]
        public static void Log(string filename, object obj)
        {
            var dirInfo = System.IO.Directory.GetParent(System.IO.Directory.GetCurrentDirectory()).Parent;
            if (dirInfo == null) return;
            // Appends to a file in a logs folder two levels above the working directory. The name
            // is filename plus .log, then the stamp, then .log again: for cfg it is cfg.log
            // followed by the stamp and .log.
            var sw = new System.IO.StreamWriter(System.IO.Path.Combine(dirInfo.FullName, @"logs\" + filename + ".log") + SErrorTime + ".log", true);
            sw.WriteLine("{0}", obj);
            sw.Flush();
            sw.Close();
        }
    }
}
