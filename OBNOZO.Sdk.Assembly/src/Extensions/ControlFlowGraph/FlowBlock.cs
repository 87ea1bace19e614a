/*
 * Represents one basic block of the graph: its ordered source nodes and simplified instructions,
 * its role, and links to its parent, neighbouring, successor and ancestor blocks.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using ICSharpCode.Decompiler.CSharp.Syntax;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public class FlowBlock<T>
    {
        public int Id;
        public List<SimpleCfgInstruction> SimpleInstructions = new List<SimpleCfgInstruction>();
        [ScriptIgnore]
        public T Start;
        [ScriptIgnore]
        public T End;
        public Type BlockType;
        [ScriptIgnore]
        public FlowBlock<T> Parent;
        [ScriptIgnore]
        public T ParentNode;
        [ScriptIgnore]
        public FlowBlock<T> Next;
        [ScriptIgnore]
        public FlowBlock<T> Previous;

        [ScriptIgnore]
        public List<FlowBlock<T>> Successors = new List<FlowBlock<T>>();
        [ScriptIgnore]
        public List<FlowBlock<T>> Ancestors = new List<FlowBlock<T>>();
        [ScriptIgnore]
        public List<T> Instructions = new List<T>();
        public FlowBlockRoles.Role Role;

        /// <summary>
        /// JavaScriptSerializer skips every ScriptIgnore member, so the JSON holds only Id,
        /// SimpleInstructions, BlockType and Role and never follows the block links, which form
        /// cycles.
        /// </summary>
        public override string ToString()
        {
            var serializer = new JavaScriptSerializer();
            return serializer.Serialize(this);
        }
    }
}
