/*
 * Builds code-analysis rules as a fluent chain over a set of control flow graphs and runs them
 * later. Each public step only records its name and arguments. Execute then replays the recorded
 * steps in order against every non-empty graph, starting each graph with a fresh
 * ControlFlowContext. The internal steps share that context: CalculatePathsA finds paths through
 * point A, CalculatePathsAB cuts them down to A-to-B segments, and the filter steps keep or drop
 * paths by related variable tokens. The Notify steps turn the surviving node ids into
 * notifications with method, type and line number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ICSharpCode.Decompiler.CSharp.Syntax;
using Mono.Cecil;
using Mono.Cecil.Cil;
using OBNOZO.Sdk.Assembly.Extensions;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
	/// <summary>
	/// Calculates a set of SimpleCfgPaths, from a list of Nodes, then filters per code elements and paths and reports as needed
	/// </summary>
	/// <typeparam name="T">Type of the nodes held by the control flow graphs</typeparam>
	public class CfgRuleBuilder<T>
	{
	    /// <summary>
	    /// Graph the recorded steps currently run against; Execute sets it, and the internal steps
	    /// and Notify read it.
	    /// </summary>
	    private ControlFlowGraph<T> _cfg;

	    public ControlFlowGraph<T> CFG { get { return _cfg; } }

	    /// <summary>
	    /// Graphs given to the constructor; Execute walks them in list order.
	    /// </summary>
	    private List<ControlFlowGraph<T>> _cfgCollection;
	    /// <summary>
	    /// Start instruction, set by CalculatePathsA; the AB step, the filter steps and
	    /// FilterPathsByEachProperty throw SDKException while it is null. It is not reset between
	    /// graphs.
	    /// </summary>
	    private SimpleCfgInstruction _pointA;
	    /// <summary>
	    /// End instruction, set by CalculatePathsAB only when PathsA is non-empty;
	    /// FilterPathsByEachProperty uses PathsAB while it is set and PathsA while it is null.
	    /// </summary>
	    private SimpleCfgInstruction _pointB;

		/// <summary>
		/// Recorded steps in call order; Execute replays them by Id for each graph.
		/// </summary>
		private List<RuleMethod> _ruleMethods = new List<RuleMethod>();

		/// <summary>
		/// Shared results of the steps; Execute replaces it for each graph, so the returned context
		/// holds only the last processed graph's results.
		/// </summary>
		public ControlFlowContext<T> Context = new ControlFlowContext<T>();

		public CfgRuleBuilder(List<ControlFlowGraph<T>> controlFlowGraphCollection)
		{
			_cfgCollection = controlFlowGraphCollection;
		}

		/// <summary>
		/// Records the step; nothing is computed until Execute runs.
		/// </summary>
		public CfgRuleBuilder<T> CalculatePathsA(SimpleCfgInstruction pointA)
		{
			_ruleMethods.Add(new RuleMethod()
			{
				Id = "CalculatePathsA",
				Params = { pointA }
			});

			return this;
		}

		/// <summary>
		/// Collects every instruction of the graph that equals point A, then gathers the complete
		/// paths through those instructions into PathsA.
		/// </summary>
		void CalculatePathsA_internal(SimpleCfgInstruction pointA)
		{
			_pointA = pointA;
			Context.PointA = pointA;

			List<SimpleCfgInstruction> matchingPoints = new List<SimpleCfgInstruction>();

			foreach (var sInstruction in _cfg.Index.SimpleInstructionsList)
			{
			    if (sInstruction.Equals(pointA))
			    {
			        matchingPoints.Add(sInstruction);
			    }
			}

			Context.MatchingPointsA = matchingPoints;

			var nodeIds = Context.MatchingPointsA.Select(i => i.Id);

		    var processedNodes = new List<int>();

			// PathsA
			foreach (int nodeId in nodeIds)
			{
				// Path ids for this node are compared against ids already taken from earlier
				// matching points, so a path that passes two matching points of A is added to
				// PathsA only once.
				List<int> pathsIds = _cfg.GetPathsIdsForNode(nodeId).ToList();

                // Avoid reprocessing already processed nodes
			    pathsIds = pathsIds.Except(processedNodes).ToList();
			    processedNodes.AddRange(pathsIds);

                if (pathsIds.Any())
                {
                    Context.PathsA.AddRange(_cfg.GetCompletePaths(pathsIds));
                }
			}
		}

		/// <summary>
		/// Records a step that only looks up the AST nodes matching a pattern; it does not set
		/// point A.
		/// </summary>
		public CfgRuleBuilder<T> AstNodes(SimpleCfgInstruction simpleInstructionPattern)
		{
			_ruleMethods.Add(new RuleMethod()
			{
				Id = "AstNodes",
				Params = { simpleInstructionPattern }
			});
			return this;
		}

		/// <summary>
		/// Fills MatchingPointsA and AstNodesA from the instruction index and computes no paths; a
		/// later step that needs point A still throws.
		/// </summary>
		void AstNodes_internal(SimpleCfgInstruction simpleInstructionPattern)
		{
			Context.MatchingPointsA = _cfg.Index.SimpleInstructionsList.Where(i => i.Equals(simpleInstructionPattern)).ToList();

			var nodeIds = Context.MatchingPointsA.Select(i => i.Id);

			Context.AstNodesA = nodeIds.Select(pA => _cfg.Index.GetNodeById(pA)).ToList();
		}

		/// <summary>
		/// Records the end point B; it must follow CalculatePathsA in the chain.
		/// </summary>
		public CfgRuleBuilder<T> CalculatePathsAB(SimpleCfgInstruction pointB)
		{
			_ruleMethods.Add(new RuleMethod()
			{
				Id = "CalculatePathsAB",
				Params = { pointB }
			});

			return this;
		}

		/// <summary>
		/// For each path in PathsA that contains B, takes every position holding A, or an
		/// invocation that reaches A through called methods, and cuts out the segment from there to
		/// a following B.
		/// </summary>
		void CalculatePathsAB_internal(SimpleCfgInstruction pointB)
		{
			if (_pointA == null)
			{
				throw new SDKException("Required value not set 'PointA', use CalculatePathsA to set the required start point in a path");
			}

			// An empty PathsA leaves PointB and _pointB unset.
			if (!Context.PathsA.Any())
			{
				return;
			}

			_pointB = pointB;
			Context.PointB = pointB;

			if (Context.PathsA == null || Context.PathsA.Count == 0)
			{
				return;
			}

			// Enumerate every path in PathsA which contains PointB
			// PathsAB					
			foreach (var completePath in Context.PathsA.Where(p => p.Contains(pointB)))
			{
				// Positions of point A, counting invocations that call A within the depth limit of
				// InvocationDepthCheck.
				List<int> pointAIndexes = Enumerable.Range(0, completePath.Count).Where(i => completePath[i].Equals(_pointA) || InvocationDepthCheck(completePath[i])).ToList();
				List<int> pointBIndexes = Enumerable.Range(0, completePath.Count).Where(i => completePath[i].Equals(pointB)).ToList();

				if (pointAIndexes.Any() && pointBIndexes.Any())
				{
					foreach (int start in pointAIndexes)
					{
						// An empty token on B means the token is taken from the A instruction at
						// this start.
						string relatedToken = pointB.RelatedToken == string.Empty ? completePath[start].RelatedToken : pointB.RelatedToken;

						// With a token, the chosen B must be followed by an instruction carrying
						// that token. Example: path [A, x, B, y] with no token gives start 0 and
						// end 2, so the segment is A, x, B.
						int end = string.IsNullOrEmpty(relatedToken)
							? pointBIndexes.FirstOrDefault(i => i > start)
							: pointBIndexes.FirstOrDefault(i => i > start && i + 1 < completePath.Count && completePath[i + 1].RelatedToken == relatedToken);

						List<SimpleCfgInstruction> pathAB = completePath.Skip(start).Take(end - start + 1).ToList();

						if (pathAB.Any())
						{
							// The segment keeps the id of the complete path it was cut from.
							Context.PathsAB.Add(new SimpleCfgPath(pathAB) {Id = completePath.Id});
						}
					}
				}
			}
		}

		/// <summary>
		/// Records a filter on PathsA; RuleDirective.Exist keeps paths containing the instruction,
		/// the other directive keeps the rest.
		/// </summary>
		public CfgRuleBuilder<T> FilterPathA(RuleDirective directive, SimpleCfgInstruction simpleCfgInstruction, bool ignoreToken = false)
		{
			_ruleMethods.Add(new RuleMethod()
			{
				Id = "FilterPathA",
				Params = { directive, simpleCfgInstruction, ignoreToken }
			});

				return this;
		}

		/// <summary>
		/// Filters PathsA, then recomputes MatchingPointsA as the first point A in each surviving
		/// path.
		/// </summary>
		void FilterPathA_internal(RuleDirective directive, SimpleCfgInstruction simpleCfgInstruction, bool ignoreToken = false)
		{
		    Context.PathsA = FilterPaths(directive, simpleCfgInstruction, Context.PathsA, ignoreToken);

			Context.MatchingPointsA.Clear();

			// Matching points
			foreach (var path in Context.PathsA)
			{
                Context.MatchingPointsA.Add(path.FirstOrDefault(i => i.Equals(_pointA) || InvocationDepthCheck(i)));
			}

			// Paths holding no point A add null from FirstOrDefault, and those entries are removed
			// here.
			Context.MatchingPointsA = Context.MatchingPointsA.Where(i => i != null).ToList();
		}

		/// <summary>
		/// Records the same filter, applied to PathsAB.
		/// </summary>
		public CfgRuleBuilder<T> FilterPathAB(RuleDirective directive, SimpleCfgInstruction simpleCfgInstruction, bool ignoreToken = false)
		{
			_ruleMethods.Add(new RuleMethod()
			{
				Id = "FilterPathAB",
				Params = { directive, simpleCfgInstruction, ignoreToken }
			});

			return this;
		}

		void FilterPathAB_internal(RuleDirective directive, SimpleCfgInstruction simpleCfgInstruction, bool ignoreToken = false)
		{
			Context.PathsAB = FilterPaths(directive, simpleCfgInstruction, Context.PathsAB, ignoreToken);
		}

		/// <summary>
		/// Records a report on the start node of every A-to-B segment.
		/// </summary>
		public CfgRuleBuilder<T> NotifyAB(Rule<AssemblyFile> rule, AssemblyFile assemblyFileReference, NotificationCollection notifications)
		{
			_ruleMethods.Add(new RuleMethod()
			{
				Id = "NotifyAB",
				Params = { rule, assemblyFileReference, notifications }
			});

			return this;
		}

		void NotifyAB_internal(Rule<AssemblyFile> rule, AssemblyFile assemblyFileReference, NotificationCollection notifications)
		{
			// Several segments can start at the same node, so ids are made distinct and each node
			// is reported once.
			List<int> nodeIds = Context.PathsAB.Select(p => p[0].Id).Distinct().ToList();

			Notify(nodeIds, rule, assemblyFileReference, notifications);
		}

		/// <summary>
		/// Records a report on every matching point of A.
		/// </summary>
		public CfgRuleBuilder<T> NotifyA(Rule<AssemblyFile> rule, AssemblyFile assemblyFileReference, NotificationCollection notifications)
		{
			_ruleMethods.Add(new RuleMethod()
			{
				Id = "NotifyA",
				Params = { rule, assemblyFileReference, notifications }
			});

			return this;
		}

		void NotifyA_internal(Rule<AssemblyFile> rule, AssemblyFile assemblyFileReference, NotificationCollection notifications)
		{
			List<int> nodeIds = Context.MatchingPointsA.Select(p => p.Id).Distinct().ToList();

			Notify(nodeIds, rule, assemblyFileReference, notifications);
		}

		/// <summary>
		/// Records a report on the matching points of A that carry no related token.
		/// </summary>
		public CfgRuleBuilder<T> NotifyWithNoTokenFromMatchingPointsA(Rule<AssemblyFile> rule, AssemblyFile assemblyFileReference, NotificationCollection notifications)
		{
			_ruleMethods.Add(new RuleMethod()
			{
				Id = "NotifyWithNoTokenFromMatchingPointsA",
				Params = { rule, assemblyFileReference, notifications }
			});

			return this;
		}

		void NotifyWithNoTokenFromMatchingPointsA_internal(Rule<AssemblyFile> rule, AssemblyFile assemblyFileReference, NotificationCollection notifications)
		{
			// Only points whose RelatedToken is exactly the empty string are kept; null tokens are
			// not.
			List<int> nodeIds = Context.MatchingPointsA.Where(p => p.RelatedToken == string.Empty).Select(p => p.Id).Distinct().ToList();

			Notify(nodeIds, rule, assemblyFileReference, notifications);
		}

		/// <summary>
		/// Records a step that reads a public field, by name, from each matching point of A.
		/// </summary>
		public CfgRuleBuilder<T> WithPropertyFromPointA(string fieldName)
		{
			_ruleMethods.Add(new RuleMethod()
			{
				Id = "WithPropertyFromPointA",
				Params = { fieldName }
			});

			return this;
		}

		/// <summary>
		/// Reads the field through reflection and stores its value keyed by the node id; the value
		/// is used by FilterPathsByEachProperty.
		/// </summary>
		void WithPropertyFromPointA_internal(string fieldName)
		{
			Context.PropertyInContext.Clear();

			// Matching points
			foreach (var cfgNode in Context.MatchingPointsA)
			{
				// GetField finds public instance fields only, and it returns null when no such
				// field exists.
				var fieldInfo = cfgNode.GetType().GetField(fieldName);
				Context.PropertyInContext[cfgNode.Id] = fieldInfo.GetValue(cfgNode);
			}
		}

		public CfgRuleBuilder<T> FilterPathsByEachProperty(RuleDirective directive)
		{
			_ruleMethods.Add(new RuleMethod()
			{
				Id = "FilterPathsByEachProperty",
				Params = { directive }
			});

			return this;
		}

		/// <summary>
		/// Runs FilterPaths once for each stored field value; a value that is a list of
		/// instructions runs it once per instruction, and any other value is cast to a single
		/// instruction.
		/// </summary>
		void FilterPathsByEachProperty_internal(RuleDirective directive)
		{
			if (_pointA == null)
			{
				throw new SDKException("Required value not set 'PointA', use CalculatePathsA to set the required start point in a path");
			}

			// Point B chooses the list: PathsAB after CalculatePathsAB has set it, PathsA
			// otherwise.
			List<SimpleCfgPath> paths = _pointB == null ? Context.PathsA : Context.PathsAB;

			foreach (var kvp in Context.PropertyInContext)
			{
				var listNodes = kvp.Value as List<SimpleCfgInstruction>;

				if (listNodes == null)
				{
					// Filter with each node in PathsA
					paths = FilterPaths(directive, (SimpleCfgInstruction) kvp.Value, paths, false);
				}
				else
				{
					// Filter with each node in PathsA
					foreach (var node in listNodes)
					{
						paths = FilterPaths(directive, node, paths, false);
					}
				}
			}

			if (_pointB == null)
			{
				Context.PathsA = paths;
			}
			else
			{
				Context.PathsAB = paths;
			}
		}

		/// <summary>
		/// Records a delegate that receives this builder when the step is reached, so it can read
		/// or change Context for the current graph.
		/// </summary>
		public CfgRuleBuilder<T> CustomAction(Action<CfgRuleBuilder<T>> action)
		{
			_ruleMethods.Add(new RuleMethod()
			{
				Id = "CustomAction",
				Params = { action }
			});

			return this;
		}

		void CustomAction_internal(Action<CfgRuleBuilder<T>> action)
		{
			action(this);
		}

		/// <summary>
		/// Records a step that trims each path in PathsA to begin at point A.
		/// </summary>
		public CfgRuleBuilder<T> TruncateAllPathsAtPointA()
		{
			_ruleMethods.Add(new RuleMethod()
			{
				Id = "TruncateAllPathsAtPointA",
			});

			return this;
		}

		void TruncateAllPathsAtPointA_internal()
		{
			var newPaths = new List<SimpleCfgPath>();

			foreach (var path in Context.PathsA)
			{
				// Get starting point in path
			    var start = Enumerable.Range(0, path.Count).First(i => path[i].Equals(_pointA) || InvocationDepthCheck(path[i]));
                // The trimmed path is built without the original path id.
                newPaths.Add(new SimpleCfgPath(path.Skip(start).ToList()));
			}

			Context.PathsA = newPaths;
		}

		/// <summary>
		/// Replays the recorded steps for each graph in order and returns the context of the last
		/// graph processed, or the current context when the collection is null or empty.
		/// </summary>
		public ControlFlowContext<T> Execute()
		{
			if (_cfgCollection == null || !_cfgCollection.Any()) return Context;
            
			foreach (var controlFlowGraph in _cfgCollection)
			{
                
                // Graphs without flow blocks are skipped and leave Context untouched.
                if (controlFlowGraph.FlowBlocks.Count == 0)
                    continue;

                _cfg = controlFlowGraph;

                // A fresh context per graph keeps one graph's paths and matching points from
                // reaching the next; notifications have already gone to the caller's collection.
                Context = new ControlFlowContext<T>();

				foreach (var method in _ruleMethods)
				{
					// Parameters are unboxed in the order the public method added them; an Id
					// without a case does nothing.
					switch (method.Id)
					{
						case "CalculatePathsA":
							CalculatePathsA_internal((SimpleCfgInstruction) method.Params[0]);
							break;
						case "AstNodes":
							AstNodes_internal((SimpleCfgInstruction)method.Params[0]);
							break;
						case "CalculatePathsAB":
							CalculatePathsAB_internal((SimpleCfgInstruction) method.Params[0]);
							break;
						case "FilterPathA":
							FilterPathA_internal((RuleDirective) method.Params[0], (SimpleCfgInstruction) method.Params[1],
								(bool) method.Params[2]);
							break;
						case "FilterPathAB":
							FilterPathAB_internal((RuleDirective) method.Params[0], (SimpleCfgInstruction) method.Params[1],
								(bool) method.Params[2]);
							break;
						case "NotifyAB":
							NotifyAB_internal((Rule<AssemblyFile>) method.Params[0], (AssemblyFile) method.Params[1],
								(NotificationCollection) method.Params[2]);
							break;
						case "NotifyA":
							NotifyA_internal((Rule<AssemblyFile>) method.Params[0], (AssemblyFile) method.Params[1],
								(NotificationCollection) method.Params[2]);
							break;
						case "NotifyWithNoTokenFromMatchingPointsA":
							NotifyWithNoTokenFromMatchingPointsA_internal((Rule<AssemblyFile>)method.Params[0], (AssemblyFile)method.Params[1],
								(NotificationCollection)method.Params[2]);
							break;
						case "WithPropertyFromPointA":
							WithPropertyFromPointA_internal((string) method.Params[0]);
							break;
						case "FilterPathsByEachProperty":
							FilterPathsByEachProperty_internal((RuleDirective) method.Params[0]);
							break;
						case "CustomAction":
							CustomAction_internal((Action<CfgRuleBuilder<T>>) method.Params[0]);
							break;
						case "TruncateAllPathsAtPointA":
							TruncateAllPathsAtPointA_internal();
							break;
					}
				}

			}
		    
			return Context;
		}

		private void Notify(List<int> nodeIds, Rule<AssemblyFile> rule, AssemblyFile assemblyFileReference, NotificationCollection notifications)
		{
			foreach (int opNodeId in nodeIds)
			{
				var summary = assemblyFileReference.GetSummary(true);

				var nodeOp = _cfg.Index.GetNodeById(opNodeId);

                // The node found by id is used as an AST node; a mapped node from its
                // SeltabexAstNodeAnnotation replaces it when present.
                AstNode opNode = nodeOp as AstNode;

                var annotation = opNode.Annotation<SeltabexAstNodeAnnotation>();
                AstNode mappedNode = annotation.MappedNode as AstNode;

                if (mappedNode != null)
                {
                    opNode = mappedNode;
                }

				// Climbs the parents until it reaches a method, accessor or constructor
				// declaration; that member is used for the snippet and its Cecil method
				// definition.
				AstNode selectedNode = opNode.Parent;

				while (true)
				{
					if (selectedNode is MethodDeclaration || selectedNode is Accessor || selectedNode is ConstructorDeclaration)
					{
						break;
					}
					selectedNode = selectedNode.Parent;
				}

                // Cecil method definitions provide an extra precision (if the code has not been manipulated by decompilers)
			    var methodDefinition = selectedNode.Annotation<Mono.Cecil.MethodDefinition>();

                // This detects the detailed line number in context of the method
				var snippet = selectedNode.ToString();
			    // Line of the snippet that contains the node's text, counted from 1; when no line
			    // contains it, FindIndex gives -1 and the result is 0.
			    var sourceLineNumber = snippet.Split(new[] { Environment.NewLine }, StringSplitOptions.None).ToList()
			        .FindIndex(s => s.Contains(opNode.ToString())) + 1;

                // Merge all info into an ElementSummary object (this will be serialized)
                summary = methodDefinition.ImproveSummary(summary, snippet);

			    // Both fields get the snippet-based number; a PDB lookup afterwards may overwrite
			    // LineNumber.
			    summary.LineNumber = sourceLineNumber;
                summary.SourceCodeLineNumber = sourceLineNumber;

                // If a PDB is if available it will give the most accurate info
                SetLineNumberIfPDBAvailable(summary, methodDefinition, nodeOp as AstNode);

			    var name = methodDefinition.Name;
				var typePath = methodDefinition.DeclaringType != null
                            ? methodDefinition.DeclaringType.FullName
                            : "";

                // Messages can be customized per rule and they can reference the snippet
                var message = string.Format(rule.MessageTemplate(), opNode);
                message += string.Format(", method '{0}', type '{1}'", name, typePath);

				// Report
				rule.Notify(assemblyFileReference, message, summary, notifications, methodDefinition.GetSuppressMessageInfo());
			}
		}

        /// <summary>
        /// True when the instruction is an invocation whose called method, found by full name among
        /// the graph's method declarations, itself calls the target, directly or through further
        /// calls. The target defaults to point A, and without an invocation target it returns
        /// false.
        /// </summary>
        public bool InvocationDepthCheck(SimpleCfgInstruction instruction, SimpleCfgInstruction tooMatch = null)
		{
            var invocation = instruction as CfgInvocationExpression;

            if (invocation == null)
			{
				return false;
			}
		    
            if (tooMatch == null)
			{
                tooMatch = _pointA as CfgInvocationExpression;
			}

            if (tooMatch == null)
            {
                return false;
            }

            return DepthCheckRecursive(invocation, 0, tooMatch);
		}

        /// <summary>
        /// Searches depth-first through the invocations of each matched declaration. Example: a
        /// call to M, whose body calls the target, returns true at depth 1.
        /// </summary>
        private bool DepthCheckRecursive(CfgInvocationExpression invocationExpression, int depth, SimpleCfgInstruction tooMatch)
		{
            if (invocationExpression == null)
                return false;

            if (invocationExpression.FullName.IsNullOrWhiteSpace())
			    return false;

            // The lookup is by full name, so calls into methods that have no declaration in this
            // graph return false.
            var methodDefinition = _cfg.MethodDeclarations.OfType<CfgMethodDeclaration>().FirstOrDefault(i => i.FullName == invocationExpression.FullName);

			if (methodDefinition == null)
                return false;

			depth++;

            foreach (CfgInvocationExpression innerInvocation in methodDefinition.InvocationExpressions)
			{
			    var match = innerInvocation.Equals(tooMatch);

                // Once depth is past 10, the first inner invocation decides the result and the
                // search goes no deeper, so recursive call chains stop.
                if (match || depth > 10)
                    return match;

                match = DepthCheckRecursive(innerInvocation, depth, tooMatch);

                if (match)
                    return true;
			}
		    
			return false;
		}

		/// <summary>
		/// Sets line, column and file from debug sequence points when the method has a body and at
		/// least one instruction carries a sequence point.
		/// </summary>
		private static void SetLineNumberIfPDBAvailable(ElementSummary summary, MethodDefinition methodDefinition, AstNode node)
		{
			if (!methodDefinition.HasBody)
			{
				return;
			}

			var instructionsWithPDB = methodDefinition.Body.Instructions.Where(i => i.SequencePoint != null);

			if (!instructionsWithPDB.Any())
			{
				return;
			}

			// Uses the IL range annotations of the node, then of its parent, then of its
			// grandparent, stopping at the first that has any.
			var annotations = node.Annotations.OfType<List<ICSharpCode.Decompiler.ILAst.ILRange>>();

			// Try to find ranges for node.Parent
			if (!annotations.Any())
			{
				if (node.Parent != null)
				{
					annotations = node.Parent.Annotations.OfType<List<ICSharpCode.Decompiler.ILAst.ILRange>>();
				}

				// Try to find ranges for node.Parent.Parent
				if (!annotations.Any() && node.Parent.Parent != null)
				{
					annotations = node.Parent.Parent.Annotations.OfType<List<ICSharpCode.Decompiler.ILAst.ILRange>>();
				}
			}

			foreach (var annotation in annotations)
			{
				var ranges = annotation as List<ICSharpCode.Decompiler.ILAst.ILRange>;

				if (ranges != null)
				{
					// Only the first range of each annotation list is searched.
					var range = ranges.FirstOrDefault();

					var rangeFrom = range.From;
					var rangeTo = range.To;

					// Widens the offset window around the range until an instruction with a
					// sequence point falls inside. The tolerance goes 0 to 11 in steps of 1, then
					// 16, 21 and so on to 96, and the loop ends when the next step would reach
					// 101.
					for (int i = 0; i < 100;)
					{
					    var tolerance = i;

					    var list = instructionsWithPDB.Where(instruction => instruction.Offset >= (rangeFrom - tolerance) && instruction.Offset <= (rangeTo + tolerance));

					    foreach (var instruction in list)
					    {
					        // We had a problem with wrong values
					        if (instruction.SequencePoint.StartLine > 16000000)
					        {
                                // Such instructions are passed over, so a later instruction in the
                                // window can still supply the line.
                                continue;
					        }

					        summary.LineNumber = instruction.SequencePoint.StartLine;
					        summary.LinePosition = instruction.SequencePoint.StartColumn;
					        summary.WspRelativeFilename = instruction.SequencePoint.Document.Url;

					        // The first usable sequence point wins; the return also skips any
					        // remaining annotations.
					        return;
					    }

					    if (i > 10)
					    {
					        i += 5;
					    }
					    else
					    {
					        i++;
					    }
					}
				}
			}
		}

	    /// <summary>
	    /// Splits the paths into those that reach the instruction with a related token and those
	    /// that do not. It returns the first group for RuleDirective.Exist and the second
	    /// otherwise.
	    /// </summary>
	    private List<SimpleCfgPath> FilterPaths(RuleDirective directive, SimpleCfgInstruction simpleCfgInstruction, List<SimpleCfgPath> paths, bool ignoreToken)
	    {
	        if (_pointA == null)
	        {
	            throw new SDKException("Required value not set 'PointA', use CalculatePathsA to set the required start point in a path");
	        }

	        if (paths == null || !paths.Any())
	        {
	            return paths;
	        }

	        List<SimpleCfgPath> pathsMatch = new List<SimpleCfgPath>();
	        List<SimpleCfgPath> pathsNotMatch = new List<SimpleCfgPath>();

	        foreach (var path in paths)
	        {
                // Tokens reached by looking back through variable initializers; a target carrying
                // one of them still counts as related to A.
                List<string> tokensRelatedToA = new List<string>();

	            // The target's own token is used unless it is empty, in which case the token of
	            // point A on this path takes its place.
	            var tRelatedToken = simpleCfgInstruction.RelatedToken;
	            var found = false;

	            int elementPos = 0;

	            foreach (var instruction in path)
	            {
	                // With no token on the target, point A or an invocation reaching it supplies
	                // the token and is not itself tested as the target.
	                if (simpleCfgInstruction.RelatedToken == string.Empty)
	                {
	                    if (instruction.Equals(_pointA) || InvocationDepthCheck(instruction))
	                    {
	                        tRelatedToken = instruction.RelatedToken;
	                        continue;
	                    }
	                }

	                if (instruction.Equals(simpleCfgInstruction) || InvocationDepthCheck(instruction, simpleCfgInstruction))
	                {
	                    // Inspect relationship
	                    if (tRelatedToken != string.Empty)
	                    {
	                        if (instruction.RelatedToken != tRelatedToken || !ignoreToken)
	                        {
	                            // Look Back on the path for an initializer
	                            int pos = elementPos;
	                            List<string> listRetroactive = new List<string>();

	                            listRetroactive.Add(instruction.RelatedToken);

	                            // Walks back from the target toward the path start. Each
	                            // initializer with a token is added, and the collected chain is
	                            // kept only when the newest entry equals the token from A.
	                            while (pos > 0)
	                            {
	                                pos--;

	                                var variable = path[pos] as CfgVariableInitializer;

	                                if (variable != null)
	                                {
	                                    if (variable.Initializer != null && !variable.Initializer.RelatedToken.IsNullOrWhiteSpace())
	                                    {
	                                        listRetroactive.Add(variable.Initializer.RelatedToken);
	                                        if (listRetroactive.Last() == tRelatedToken)
	                                        {
	                                            tokensRelatedToA.AddRange(listRetroactive);
	                                        }
	                                    }
	                                }
	                            }
	                        }
	                    }
	                }

	                // A target matches on an equal token, on ignoreToken, or on a token found
	                // through the look-back.
	                bool match = (instruction.RelatedToken == tRelatedToken || ignoreToken ||
	                              tokensRelatedToA.Any(t => t == instruction.RelatedToken));

	                if ((instruction.Equals(simpleCfgInstruction) || InvocationDepthCheck(instruction, simpleCfgInstruction)) && match)
	                {
	                    found = true;
	                    // The first matching instruction decides the path, so each path is added
	                    // to one of the two lists at most once.
	                    pathsMatch.Add(path);
	                    break;
	                }

	                elementPos++;
	            }

	            if (!found)
	            {
	                pathsNotMatch.Add(path);
	            }
	        }

	        // The caller's list is emptied, so callers must use the returned list.
	        paths.Clear();

	        return directive == RuleDirective.Exist ? pathsMatch : pathsNotMatch;
	    }

		/// <summary>
		/// Auxiliary class
		/// </summary>
		private class RuleMethod
		{
			public string Id;
			public List<object> Params = new List<object>();
		}
	}
}
