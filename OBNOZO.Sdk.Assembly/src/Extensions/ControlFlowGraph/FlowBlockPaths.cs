/*
 * Lists every execution path from each entry block of a graph by depth-first search and records
 * the paths as rows of a bit matrix, one column per block. FlowBlockPaths is that matrix, and
 * ControlFlowGraph later reads its rows back into instruction sequences. Methods whose cyclomatic
 * complexity exceeds a fixed limit are left out, which bounds the number of paths. A debug helper
 * can draw the matrix as a bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using ICSharpCode.Decompiler.CSharp.Syntax;
using Attribute = ICSharpCode.Decompiler.CSharp.Syntax.Attribute;
using OBNOZO.Sdk.Model.Extensions.ControlFlowGraph.CfgNodes;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public class FlowBlockPathSeeker<T>
    {
        /// <summary>
        /// Serialises DumpMatrix calls so that only one bitmap is drawn and saved at a time.
        /// </summary>
        private static readonly object _bmpLock = new object();
        /// <summary>
        /// An entry block whose method reports a complexity above this value is skipped: 21 is
        /// skipped, while 20 is walked.
        /// </summary>
        private const int CyclomaticComplexityLimit = 20;
        private sealed class CircularReferenceException : Exception
        {
            private static string FormatMessage(string message, FlowBlock<T> flowBlock)
            {
                // The added {0} appends the block, so the message ends with the block's JSON from
                // FlowBlock.ToString.
                message += "{0}";
                return string.Format(message, flowBlock);
            }

            public CircularReferenceException(string message, FlowBlock<T> flowBlock)
                : base(FormatMessage(message, flowBlock))
            {

            }
        }

        private sealed class CfgOutOfAllocationSpace : Exception
        {
            private static string FormatMessage(string message, FlowBlock<T> flowBlock)
            {
                message += "{0}";
                return string.Format(message, flowBlock);
            }

            public CfgOutOfAllocationSpace(string message, FlowBlock<T> flowBlock)
                : base(FormatMessage(message, flowBlock))
            {

            }
        }

        public static FlowBlockPaths SeekAll(FlowBlocks<T> flowBlocks)
        {
            if (flowBlocks.Count == 0)
            {
                return new FlowBlockPaths(0);
            }
            var maxFlowBlockId = flowBlocks.Select(f => f.Id).Max();
            Stack<List<int>> workingPaths = null;

            // The matrix is sized by the highest block Id.
            var paths = new FlowBlockPaths(maxFlowBlockId);
            FlowBlock<T> current = null;
            var entryPoints =
                (from f in flowBlocks where f.Role == FlowBlockRoles.Role.Entry select f).ToList();
            // Keyed by block Id; ToDictionary throws if two blocks share an Id.
            var lookup = flowBlocks.AsEnumerable().Select(f => new { f.Id, f }).ToDictionary(f => f.Id, f => f.f);

            workingPaths = new Stack<List<int>>();
            // The first finished path is written without calling AddRow, reusing the row the
            // matrix is created with. Each later path adds a row first, and this flag is shared
            // across all entry points.
            bool allocSpaceRow = false;
            foreach (var entryPoint in entryPoints)
            {
                // Only the entry block's first ICfgMethod instruction is checked, so an entry
                // without one is always walked.
                var methodDeclaration = entryPoint.SimpleInstructions.OfType<ICfgMethod>().FirstOrDefault();

                if (methodDeclaration != null && methodDeclaration.CyclomaticComplexity > CyclomaticComplexityLimit) continue;

                workingPaths.Push(new List<int> { entryPoint.Id });
                while (workingPaths.Any())
                {
                    var currentPath = workingPaths.Pop();
                    
                    current = lookup[currentPath.Last()];

                    if (current == null)
                    {
                        throw new NullReferenceException(String.Format("FlowBlockPathSeeker.SeekAll has been unable to identify the Id for the Id[{0}]", currentPath.Last()));
                    }

                    if (current.Successors.Any())
                    {
                        // Paths for the second and later successors are pushed as copies, each
                        // extended by that successor. The current path is extended by the first
                        // successor and pushed last, so it is popped next. For block 1 with
                        // successors 2 and 3, [1,3] is pushed, then [1,2], and [1,2] is explored
                        // first.
                        var successorPaths = current.Successors.ToList().Skip(1)
                                            .Select(successor => new List<int>(currentPath) { successor.Id });
                        foreach (var successorPath in successorPaths)
                            workingPaths.Push(successorPath);

                        // this will choke on complex paths if fixed amt of memory is allocated :(
                        int successorId = current.Successors.First().Id;
                        if (currentPath.Contains(successorId))
                            continue;

                        currentPath.Add(successorId);
                        workingPaths.Push(currentPath);

                    }
                    else
                    {
                        // A block with no successors ends a path, which is written to the matrix
                        // as one row of block Ids.
                        if (allocSpaceRow)
                        {
                            try
                            {
                                paths.AddRow();
                            }
                            catch (OutOfMemoryException)
                            {
                                // An out-of-memory error while growing the matrix is rethrown with
                                // the current block in the message.
                                throw new CfgOutOfAllocationSpace("Application couldn't allocate enough resources to write to memory", current);
                            }
                        }
                        allocSpaceRow = true;
                        paths.SetValues(currentPath.ToArray());
                    }
                }
            }

            return paths;
        }

        private static void DumpMatrix(BitMatrix paths, FlowBlock<T> fb)
        {
            lock (_bmpLock)
            {
                // Finds the syntax tree of the block's last instruction and its AssemblyTitle
                // attribute. The title text names the output file, and nothing is drawn when the
                // attribute is absent.
                var titleType = fb.Instructions.Last() as AstNode;
                var syntaxTree =
                    titleType.AncestorsAndSelf.OfType<SyntaxTree>().First();
                var attributeSection =
                    syntaxTree.Children.OfType<AttributeSection>().FirstOrDefault(
                        i =>
                        i.Children.OfType<Attribute>().First().Children.OfType<SimpleType>().First().Identifier ==
                        "AssemblyTitle");
                if (attributeSection == null) return;

                var titleNode = attributeSection.Children.OfType<Attribute>().First().
                                                 Children.OfType<PrimitiveExpression>().First();

                var text = titleNode.Value;
                var x = 0;
                var y = 0;
                var image = new Bitmap(paths.X, paths.Y);
                for (; y < paths.Y; y++)
                {
                    x = 0;
                    for (; x < paths.X; x++)
                    {
                        // Draws one pixel per matrix cell: set cells are red in even columns and
                        // green in odd ones, and unset cells are black.
                        var color = x%2 == 0 ? Color.Red : Color.ForestGreen;

                        if (!paths[x, y])
                        {
                            color = Color.Black;
                        }
                        image.SetPixel(x, y, color);
                    }
                }

                image.Save(@"f:\temp\" + titleNode.Value + ".bmp", ImageFormat.Bmp);
            }
        }

        private static Bitmap ResizeImage(Image image, int width, int height)
        {
            var bitmap =
                new Bitmap(width, height, PixelFormat.Format32bppRgb);

            bitmap.MakeTransparent();

            // Create a graphics interface on our image and copy/resize 
            // our original image
            using (Graphics gfx = Graphics.FromImage(bitmap))
            {
                gfx.CompositingQuality = System.Drawing.Drawing2D.
                    CompositingQuality.HighQuality;
                // Nearest-neighbour sampling keeps each matrix cell a solid block of colour when
                // the image is enlarged.
                gfx.InterpolationMode = System.Drawing.Drawing2D.
                    InterpolationMode.NearestNeighbor;
                gfx.SmoothingMode = System.Drawing.Drawing2D.
                    SmoothingMode.None;
                gfx.DrawImage(image, 0, 0, bitmap.Width, bitmap.Height);

            }
            return (bitmap);
        }
    }
    public class FlowBlockPaths : BitMatrix
    {
        public FlowBlockPaths(int nodeCount) : base(nodeCount, 1) { }
        public int PathCount { get { return Y + 1; } }
    }
}
