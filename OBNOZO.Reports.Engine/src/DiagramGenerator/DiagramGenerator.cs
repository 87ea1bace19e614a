/*
 * Draws a dependency diagram as a PNG: Msagl's layered layout places one labelled box per node and
 * routes one edge per connection, and System.Drawing paints them, an edge ending in an arrow at its
 * target. A connection to an id without a node gets a box labelled with that id. The free version
 * gets the picture distorted and blurred. The out values give the size of the image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Microsoft.Msagl.Core.Geometry.Curves;
using Microsoft.Msagl.Core.Layout;
using Microsoft.Msagl.Layout.Layered;
using Microsoft.Msagl.Miscellaneous;
using OBNOZO.Reports.Engine.ImageProcessing;
using MsaglPoint = Microsoft.Msagl.Core.Geometry.Point;

namespace OBNOZO.Reports.Engine.DiagramGenerator
{
    public class DiagramGenerator
    {
        /// <summary>
        /// Blank border in pixels on each side of the drawing, so an empty graph still yields a 40
        /// by 40 image.
        /// </summary>
        private const int Margin = 20;
        /// <summary>
        /// Static and shared by every call, both for measuring labels and for drawing them, so a
        /// box is sized for the text painted in it.
        /// </summary>
        private static readonly Font LabelFont = new Font(FontFamily.GenericSansSerif, 9f);

        /// <summary>
        /// Builds the Msagl graph from the nodes, then the connections, lays it out, paints it, and
        /// returns PNG bytes; width and height include the margin on both sides.
        /// </summary>
        public byte[] CreateDiagram(List<DiagramNode> nodes, List<DiagramConnection> connections, bool isFreeVersion, out int height, out int width)
        {
            GeometryGraph graph = new GeometryGraph();
            Dictionary<string, Node> graphNodes = new Dictionary<string, Node>();
            Dictionary<Node, string> labels = new Dictionary<Node, string>();
            // A 1 by 1 bitmap only supplies a Graphics for MeasureString before the real image
            // size is known.
            using (Bitmap measureBitmap = new Bitmap(1, 1))
            using (Graphics measure = Graphics.FromImage(measureBitmap))
            {
                // Creates a box per id at most once and returns the existing one after that; a
                // null id and an empty id map to the same box. A label measuring 60 by 14 gives a
                // 76 by 24 rounded rectangle.
                Func<string, string, Node> addNode = (id, label) =>
                {
                    Node node;
                    if (!graphNodes.TryGetValue(id ?? string.Empty, out node))
                    {
                        SizeF size = measure.MeasureString(label ?? string.Empty, LabelFont);
                        node = new Node(CurveFactory.CreateRectangleWithRoundedCorners(size.Width + 16, size.Height + 10, 4, 4, new MsaglPoint()));
                        graphNodes.Add(id ?? string.Empty, node);
                        labels.Add(node, label ?? string.Empty);
                        graph.Nodes.Add(node);
                    }
                    return node;
                };
                // Nodes go in first, so their labels win; a connection naming the same id reuses
                // that box.
                foreach (DiagramNode node in nodes)
                    addNode(node.Id, node.Label);
                foreach (DiagramConnection connection in connections)
                {
                    // An endpoint with no node gets a box labelled with its id.
                    Node source = addNode(connection.Source, connection.Source);
                    Node target = addNode(connection.Target, connection.Target);
                    // Thickness 0 or below is drawn as a 1 pixel line.
                    Edge edge = new Edge(source, target) { LineWidth = Math.Max(1, connection.Thickness) };
                    graph.Edges.Add(edge);
                }
            }

            width = Margin * 2;
            height = Margin * 2;
            // Layout runs only when there are boxes; an empty graph keeps the 40 by 40 margin-only
            // size.
            if (graph.Nodes.Count > 0)
            {
                LayoutHelpers.CalculateLayout(graph, new SugiyamaLayoutSettings(), null);
                // A bounding box 312.4 wide becomes 313 plus 40, giving 353.
                width += (int)Math.Ceiling(graph.BoundingBox.Width);
                height += (int)Math.Ceiling(graph.BoundingBox.Height);
            }

            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.White);
                double left = graph.BoundingBox.Left, top = graph.BoundingBox.Top;
                // Msagl's y axis points up, the image's down.
                Func<MsaglPoint, PointF> toImage = p => new PointF((float)(p.X - left) + Margin, (float)(top - p.Y) + Margin);
                // The custom end cap puts the arrowhead on the last point of each polyline, which
                // is the target end.
                using (Pen edgePen = new Pen(Color.FromArgb(255, 157, 23)) { CustomEndCap = new AdjustableArrowCap(4, 5) })
                {
                    // Edges the layout gave no curve are not drawn.
                    foreach (Edge edge in graph.Edges.Where(e => e.Curve != null))
                    {
                        edgePen.Width = (float)edge.LineWidth;
                        // Samples the curve at 21 evenly spaced parameters from ParStart to
                        // ParEnd; i = 10 is the parameter midway, and the points form a polyline
                        // approximating the curve.
                        PointF[] points = Enumerable.Range(0, 21)
                            .Select(i => toImage(edge.Curve[edge.Curve.ParStart + (edge.Curve.ParEnd - edge.Curve.ParStart) * i / 20]))
                            .ToArray();
                        g.DrawLines(edgePen, points);
                    }
                }
                using (StringFormat centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    // Boxes are painted after the edges, so they cover any part of an edge that
                    // runs under them.
                    foreach (Node node in graph.Nodes)
                    {
                        // Msagl's Top is the largest y, so it maps to the smallest image y, the
                        // box's top-left corner.
                        PointF corner = toImage(new MsaglPoint(node.BoundingBox.Left, node.BoundingBox.Top));
                        RectangleF box = new RectangleF(corner.X, corner.Y, (float)node.Width, (float)node.Height);
                        g.FillRectangle(Brushes.WhiteSmoke, box);
                        g.DrawRectangle(Pens.DimGray, box.X, box.Y, box.Width, box.Height);
                        g.DrawString(labels[node], LabelFont, Brushes.Black, box, centered);
                    }
                }
            }

            // The blurred copy replaces the bitmap and the drawn original is disposed when the
            // using ends.
            if (isFreeVersion)
                using (Bitmap drawn = bitmap)
                    bitmap = drawn.DistortionBlurFilter(3);

            // The bitmap is disposed once it has been written to the stream, and the returned
            // bytes are the stream's copy.
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                bitmap.Dispose();
                return stream.ToArray();
            }
        }
    }
}
