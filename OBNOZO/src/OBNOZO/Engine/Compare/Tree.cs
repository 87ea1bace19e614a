/*
 * Turns a set of paths into a tree in which each node is itself the list of its own children,
 * built recursively by the constructor. Each node also carries a list of analysis results and a
 * full path string, which callers fill in after construction.
 */
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Engine.PortableSerializer.Comparison;

namespace OBNOZO.Engine.Compare
{
    /// <summary>
    /// Class representing a tree structure
    /// </summary>
    /// <typeparam name="T">The type of the tree</typeparam>
    public class Tree<T> : List<Tree<T>>
    {
        /// <summary>
        /// Represents a node of the tree
        /// </summary>
        T value;

        /// <summary>
        /// The analysis results contained in this node
        /// </summary>
        List<ComparableAnalysisResult> _containedResults;

        string _fullPath;


        /// <summary>
        /// Initializes a new instance of the <see cref="Tree&lt;T&gt;"/> class
        /// </summary>
        /// <param name="value">The current value of the node.</param>
        /// <param name="inner">The tree to add</param>
        public Tree(T value, IEnumerable<IEnumerable<T>> inner)
        {
            // Starts empty on every node, children included.
            ContainedResults = new List<ComparableAnalysisResult>();
            this.Value = value;
            // Groups the paths by their first element and recurses on the remainders; for example
            // a/b, a/c and d give children a and d, with a holding b and c. Null keys, which
            // exhausted paths give for reference types, are dropped so the recursion ends.
            this.AddRange(inner.ToLookup(a => a.FirstOrDefault(), a => a.Skip(1))
                .Where(a => a.Key != null)
                .Select(a => new Tree<T>(a.Key, a)));
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value of the current node.</value>
        public T Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Gets or sets the analysis results contained in this node.
        /// </summary>
        /// <value>The contained results.</value>
        public List<ComparableAnalysisResult> ContainedResults
        {
            get { return _containedResults; }
            set { _containedResults = value; }
        }

        /// <summary>
        /// Gets or sets the full path for this tree node
        /// </summary>
        public string FullPath
        {
            get { return _fullPath; }
            set { _fullPath = value; }
        }




    }
}
