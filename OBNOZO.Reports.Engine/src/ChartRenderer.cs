/*
 * Draws report charts from grouped item data with System.Drawing and returns them as PNG images.
 * Its colours and font come from hidden strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

/// <summary>
/// Each public method picks a chart type and hands off to RenderChart. Charts are laid out at Scale
/// times the requested size, with fonts and line weights scaled to match, then drawn down to the
/// requested size.
/// </summary>
internal sealed class ChartRenderer
{
	public ChartRenderer()
	{
	}

	private static int Scale = 4;

	private enum ChartType
	{
		Doughnut,
		Column,
		BarStacked,
		ColumnStacked
	}

	/// <summary>
	/// Eight colours listed twice, so indexes 8-15 repeat 0-7 and up to sixteen series or points
	/// get a colour.
	/// </summary>
	private static List<Color> DefaultColors = new List<Color>(new[]
	{
		ToColor(ResourceStrings.GetString(-843516158)),
		ToColor(ResourceStrings.GetString(-843515920)),
		ToColor(ResourceStrings.GetString(-843515930)),
		ToColor(ResourceStrings.GetString(-843515948)),
		ToColor(ResourceStrings.GetString(-843515942)),
		ToColor(ResourceStrings.GetString(-843515960)),
		ToColor(ResourceStrings.GetString(-843515970)),
		ToColor(ResourceStrings.GetString(-843515988)),
		ToColor(ResourceStrings.GetString(-843516158)),
		ToColor(ResourceStrings.GetString(-843515920)),
		ToColor(ResourceStrings.GetString(-843515930)),
		ToColor(ResourceStrings.GetString(-843515948)),
		ToColor(ResourceStrings.GetString(-843515942)),
		ToColor(ResourceStrings.GetString(-843515960)),
		ToColor(ResourceStrings.GetString(-843515970)),
		ToColor(ResourceStrings.GetString(-843515988))
	});

	/// <summary>
	/// Eight colours; the last three are the same resources as DefaultColors entries 5 to 7.
	/// </summary>
	private static List<Color> AlternateColors = new List<Color>(new[]
	{
		ToColor(ResourceStrings.GetString(-843516014)),
		ToColor(ResourceStrings.GetString(-843516032)),
		ToColor(ResourceStrings.GetString(-843516298)),
		ToColor(ResourceStrings.GetString(-843516316)),
		ToColor(ResourceStrings.GetString(-843516310)),
		ToColor(ResourceStrings.GetString(-843515960)),
		ToColor(ResourceStrings.GetString(-843515970)),
		ToColor(ResourceStrings.GetString(-843515988))
	});


	private static Color TextColor
		= ToColor(ResourceStrings.GetString(-843516328));


	/// <summary>
	/// Renders a doughnut chart.
	/// </summary>
	public static byte[] RenderPieChart(
		string title, TemplateBundle bundle, int width, int height, bool alternateColors)
	{
		return RenderChart(
			title, bundle, width, height,
			ChartType.Doughnut, alternateColors);
	}


	/// <summary>
	/// Renders a column chart.
	/// </summary>
	public static byte[] RenderDoughnutChart(
		string title, TemplateBundle bundle, int width, int height, bool alternateColors)
	{
		return RenderChart(
			title, bundle, width, height,
			ChartType.Column, alternateColors);
	}

	/// <summary>
	/// Renders a stacked bar chart.
	/// </summary>
	internal static byte[] RenderBarChart(
		string title, TemplateBundle bundle, int width, int height, bool alternateColors)
	{
		return RenderChart(
			title, bundle, width, height,
			ChartType.BarStacked, alternateColors);
	}

	/// <summary>
	/// Renders a stacked column chart.
	/// </summary>
	internal static byte[] RenderColumnChart(
		string title, TemplateBundle bundle, int width, int height, bool alternateColors)
	{
		return RenderChart(
			title, bundle, width, height,
			ChartType.ColumnStacked, alternateColors);
	}

	/// <summary>
	/// Turns a colour value into a colour. A hidden value is its token ("S" + number), which names
	/// no colour, so the token's number, scattered by a multiplicative hash, picks a hue: the same
	/// token always gives the same colour.
	/// </summary>
	private static Color ToColor(string value)
	{
		int number;
		if (!value.StartsWith("S") || !int.TryParse(value.Substring(1), out number))
			return ColorTranslator.FromHtml(value);
		double hue = unchecked((uint)number * 2654435761u) % 360 / 60.0;
		double x = 1 - Math.Abs(hue % 2 - 1);
		double[] rgb = hue < 1 ? new[] { 1, x, 0 } : hue < 2 ? new[] { x, 1, 0 } : hue < 3 ? new[] { 0, 1, x }
			: hue < 4 ? new[] { 0, x, 1 } : hue < 5 ? new[] { x, 0, 1 } : new[] { 1, 0, x };
		return Color.FromArgb((int)(40 + rgb[0] * 170), (int)(40 + rgb[1] * 170), (int)(40 + rgb[2] * 170));
	}

	/// <summary>
	/// Pivots the bundle into one row per distinct entry text and one series per group, draws the
	/// chart of chartType at Scale times the requested size, with a legend, and returns a PNG of
	/// the requested size. Doughnut charts colour each point and put the legend on the right,
	/// the others colour each series and put the legend below.
	/// </summary>
	private static byte[] RenderChart(
		string title, TemplateBundle bundle, int width, int height,
		ChartType chartType, bool alternateColors)
	{
		Dictionary<string, int[]> values = CollectValues(bundle);
		List<string> categories = values.Keys.ToList();
		List<string> series = bundle.Items.Select(group => group.Title).ToList();
		List<Color> colorlist = DefaultColors;
		if (alternateColors) colorlist = AlternateColors;

		int w = width * Scale, h = height * Scale;
		using (Bitmap bitmap = new Bitmap(w, h, PixelFormat.Format32bppArgb))
		using (Graphics g = Graphics.FromImage(bitmap))
		using (Font font = new Font(ResourceStrings.GetString(-843516183), 9 * Scale, GraphicsUnit.Pixel))
		using (Brush textBrush = new SolidBrush(TextColor))
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.Clear(Color.White);
			bool doughnut = chartType == ChartType.Doughnut;
			List<string> legend = doughnut ? categories : series;
			float lineHeight = font.GetHeight(g) * 1.4f;

			// Legend: on the right for doughnuts, below for the others.
			RectangleF plot;
			if (doughnut)
			{
				float legendWidth = w / 3f;
				plot = new RectangleF(Scale * 4, Scale * 4, w - legendWidth - Scale * 8, h - Scale * 8);
				for (int i = 0; i < legend.Count; i++)
					DrawLegendEntry(g, font, textBrush, colorlist[i % colorlist.Count], legend[i],
						new PointF(w - legendWidth, plot.Top + i * lineHeight), lineHeight);
			}
			else
			{
				plot = new RectangleF(Scale * 40, Scale * 4, w - Scale * 48, h - lineHeight * 2 - Scale * 24);
				float x = plot.Left;
				for (int i = 0; i < legend.Count; i++)
				{
					DrawLegendEntry(g, font, textBrush, colorlist[i % colorlist.Count], legend[i],
						new PointF(x, h - lineHeight - Scale * 2), lineHeight);
					x += g.MeasureString(legend[i], font).Width + lineHeight * 2;
				}
			}

			if (doughnut)
				DrawDoughnut(g, font, values, categories, series.Count, colorlist, plot);
			else
				DrawBars(g, font, textBrush, values, categories, series.Count, colorlist, plot, chartType);

			return ToPng(bitmap, width, height);
		}
	}

	private static void DrawLegendEntry(Graphics g, Font font, Brush textBrush, Color color, string text, PointF at, float lineHeight)
	{
		using (Brush brush = new SolidBrush(color))
			g.FillRectangle(brush, at.X, at.Y + lineHeight * 0.2f, lineHeight * 0.6f, lineHeight * 0.6f);
		g.DrawString(text, font, textBrush, at.X + lineHeight, at.Y + lineHeight * 0.1f);
	}

	/// <summary>
	/// One ring per series, the outer one first, each point a slice in proportion to its value
	/// with its value written on it.
	/// </summary>
	private static void DrawDoughnut(Graphics g, Font font, Dictionary<string, int[]> values,
		List<string> categories, int seriesCount, List<Color> colorlist, RectangleF plot)
	{
		float diameter = Math.Min(plot.Width, plot.Height);
		float outer = diameter / 2, ringWidth = outer * 0.35f / Math.Max(1, seriesCount);
		PointF center = new PointF(plot.Left + plot.Width / 2, plot.Top + plot.Height / 2);
		for (int s = 0; s < seriesCount; s++)
		{
			float total = categories.Sum(c => values[c][s]);
			float radius = outer - s * ringWidth, start = -90;
			for (int j = 0; j < categories.Count && total > 0; j++)
			{
				float sweep = values[categories[j]][s] / total * 360;
				if (sweep <= 0)
					continue;
				using (GraphicsPath slice = new GraphicsPath())
				using (Brush brush = new SolidBrush(colorlist[j % colorlist.Count]))
				{
					slice.AddArc(center.X - radius, center.Y - radius, radius * 2, radius * 2, start, sweep);
					float inner = radius - ringWidth;
					slice.AddArc(center.X - inner, center.Y - inner, inner * 2, inner * 2, start + sweep, -sweep);
					slice.CloseFigure();
					g.FillPath(brush, slice);
					using (Pen border = new Pen(Color.White, Scale))
						g.DrawPath(border, slice);
				}
				double middle = (start + sweep / 2) * Math.PI / 180;
				float labelRadius = radius - ringWidth / 2;
				string label = values[categories[j]][s].ToString();
				SizeF size = g.MeasureString(label, font);
				g.DrawString(label, font, Brushes.White,
					center.X + (float)Math.Cos(middle) * labelRadius - size.Width / 2,
					center.Y + (float)Math.Sin(middle) * labelRadius - size.Height / 2);
				start += sweep;
			}
		}
	}

	/// <summary>
	/// Columns side by side per category, or stacked columns or stacked horizontal bars, each
	/// series in its colour, over grey grid lines at the value axis ticks.
	/// </summary>
	private static void DrawBars(Graphics g, Font font, Brush textBrush, Dictionary<string, int[]> values,
		List<string> categories, int seriesCount, List<Color> colorlist, RectangleF plot, ChartType chartType)
	{
		bool stacked = chartType != ChartType.Column;
		bool horizontal = chartType == ChartType.BarStacked;
		int max = categories.Count == 0 ? 0 : categories.Max(c => stacked ? values[c].Sum() : values[c].Max());
		max = Math.Max(1, max);
		float valueLength = horizontal ? plot.Width : plot.Height;
		using (Pen grid = new Pen(Color.LightGray, Scale / 2f))
		{
			for (int tick = 0; tick <= 4; tick++)
			{
				float offset = valueLength * tick / 4;
				string label = (max * tick / 4.0).ToString("0.#");
				if (horizontal)
				{
					g.DrawLine(grid, plot.Left + offset, plot.Top, plot.Left + offset, plot.Bottom);
					g.DrawString(label, font, textBrush, plot.Left + offset, plot.Bottom);
				}
				else
				{
					g.DrawLine(grid, plot.Left, plot.Bottom - offset, plot.Right, plot.Bottom - offset);
					g.DrawString(label, font, textBrush, plot.Left - g.MeasureString(label, font).Width - Scale, plot.Bottom - offset - font.GetHeight(g) / 2);
				}
			}
		}
		float slot = (horizontal ? plot.Height : plot.Width) / Math.Max(1, categories.Count);
		for (int c = 0; c < categories.Count; c++)
		{
			int[] row = values[categories[c]];
			float barWidth = slot * 0.7f / (stacked ? 1 : Math.Max(1, seriesCount));
			float position = c * slot + slot * 0.15f, stackedLength = 0;
			for (int s = 0; s < seriesCount; s++)
			{
				float length = valueLength * row[s] / max;
				float along = stacked ? position : position + s * barWidth;
				RectangleF bar = horizontal
					? new RectangleF(plot.Left + stackedLength, plot.Top + along, length, barWidth)
					: new RectangleF(plot.Left + along, plot.Bottom - stackedLength - length, barWidth, length);
				using (Brush brush = new SolidBrush(colorlist[s % colorlist.Count]))
					g.FillRectangle(brush, bar);
				if (stacked)
					stackedLength += length;
			}
			string label = categories[c];
			if (horizontal)
				g.DrawString(label, font, textBrush, new RectangleF(0, plot.Top + c * slot, plot.Left - Scale, slot),
					new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center });
			else
				g.DrawString(label, font, textBrush, new RectangleF(plot.Left + c * slot, plot.Bottom + Scale, slot, font.GetHeight(g) * 2),
					new StringFormat { Alignment = StringAlignment.Center });
		}
	}

	/// <summary>
	/// Maps each distinct entry text to an array with one slot per group holding the entry's
	/// Position in that group, or zero where it is absent. Group 0 with x at 3 and y at 1 and group
	/// 1 with y at 5 give x [3, 0] and y [1, 5]. If a text repeats within a group, the later
	/// entry's position wins.
	/// </summary>
	private static
		Dictionary<string, int[]>
		CollectValues(TemplateBundle bundle)
	{
		int groupCount = bundle.Items.Count;
		Dictionary<string, int[]> result =
			new Dictionary<string, int[]>();

		foreach (ContentGroup group in
			bundle.Items)
			foreach (ContentItem key in group.Entries)
			{
				if (!result.ContainsKey(key.Text))
					result.Add(key.Text,
						Enumerable.Repeat(0, groupCount).ToArray());
			}

		for (int m = 0; m < groupCount; m++)
		{
			foreach (ContentItem key in
				bundle.Items[m].Entries)
			{
				result[key.Text][m] =
					key.Position;
			}
		}

		return result;
	}


	/// <summary>
	/// Scales the drawn chart to width by height with ResizeImage and returns the PNG bytes.
	/// </summary>
	private static byte[] ToPng(
		Bitmap chart, int width, int height)
	{
		Bitmap bitmap = null;
		bitmap =
			ResizeImage(chart, width, height);
		byte[] bytesarray = new byte[0];
		MemoryStream memstream = new MemoryStream();
		try
		{
			bitmap.Save(memstream, ImageFormat.Png);
			memstream.Close();
			// MemoryStream.ToArray still returns the contents after Close.
			bytesarray = memstream.ToArray();
		}
		finally
		{
			((IDisposable) memstream)
				.Dispose();
		}

		return bytesarray;
	}

	/// <summary>
	/// Stretches source to fill exactly width by height with bicubic interpolation, ignoring aspect
	/// ratio; the caller owns the returned bitmap.
	/// </summary>
	public static Bitmap ResizeImage(Image source, int width, int height)
	{
		Bitmap image = new Bitmap(width, height,
			PixelFormat.Format32bppRgb);
		image.MakeTransparent();
		using (Graphics g
			      = Graphics.FromImage(image))
		{
			g.CompositingQuality = CompositingQuality
				.HighQuality;
			g.InterpolationMode = InterpolationMode
				.HighQualityBicubic;
			g.SmoothingMode = SmoothingMode
				.HighQuality;
			g.DrawImage(source,
				0,
				0,
				image.Width,
				image.Height);
		}

		return image;
	}
}
