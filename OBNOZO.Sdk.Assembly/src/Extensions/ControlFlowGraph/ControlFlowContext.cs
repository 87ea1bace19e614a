/*
 * Holds the result of matching one context point A in a control flow: the instruction at A, other
 * matching points, the syntax nodes for A, the points B and V, four path lists and a dictionary of
 * context properties keyed by int. Every list and the dictionary start empty, so readers get an
 * empty collection rather than null until a setter replaces it.
 */
using System.Collections.Generic;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
	/// <summary>
	/// <para>A sub set of a control flow by context it could be: MemberReferenceCfg, MethodInvocationCfg, TryCatchCfg, ...</para>
	/// <para>It represents the Control Flow Graph as a tree of points (a point always represent one instruction), the only thing remaining is the point A is the context point. </para>
	///</summary>
	public class ControlFlowContext<T>
	{
		private List<T> _astNodesA = new List<T>();
		private List<SimpleCfgPath> _PathsA = new List<SimpleCfgPath>();
		private List<SimpleCfgPath> _PathsAB = new List<SimpleCfgPath>();
		private List<SimpleCfgPath> _PathsAV = new List<SimpleCfgPath>();
		private List<SimpleCfgPath> _PathsABV = new List<SimpleCfgPath>();
		/// <summary>
		/// Keys are plain ints chosen by the caller, and values are untyped, so readers must cast
		/// them.
		/// </summary>
		private Dictionary<int, object> _PropertyInContext = new Dictionary<int, object>();
		
				/// <summary>
		/// The type of context present / treated
		/// </summary>
		private ContextType _type;
		public ContextType Type
		{
			get { return _type; }
			internal set { _type = value; }
		}
		public SimpleCfgInstruction PointA { get; internal set; } // Context Point of the Control Flow Graph

		/// <summary>
		/// Unlike the lists below, MatchingPointsA has no initializer and stays null until it is
		/// set.
		/// </summary>
		public List<SimpleCfgInstruction> MatchingPointsA { get; set; }

		public List<T> AstNodesA
		{
			get { return _astNodesA; }
			internal set { _astNodesA = value; }
		}

        /// <summary>
        /// <para>InvocationTarget: the most common instruction following the ctx point </para>
        /// <para>PointB: the most common instruction following the context point (first idx instruction count)</para>
        /// </summary>
        public SimpleCfgInstruction PointB { get; internal set; } // Point where the first common instruction occurs

		public SimpleCfgInstruction PointV { get; internal set; }

		/// <summary>
		/// <para>all the context path </para>
		/// </summary>
		public List<SimpleCfgPath> PathsA
		{
			get { return _PathsA; }
            // PathsA and PathsAB have public setters, while PathsAV and PathsABV can only be
            // replaced inside the assembly.
            set { _PathsA = value; }
		}

		public List<SimpleCfgPath> PathsAB
		{
			get { return _PathsAB; }
			set { _PathsAB = value; }
		}

		public List<SimpleCfgPath> PathsAV
		{
			get { return _PathsAV; }
			internal set { _PathsAV = value; }
		}

		public List<SimpleCfgPath> PathsABV
		{
			get { return _PathsABV; }
			internal set { _PathsABV = value; }
		}
		public Dictionary<int, object> PropertyInContext
		{
			get { return _PropertyInContext; }
            set { _PropertyInContext = value; }
		}
	}
}
