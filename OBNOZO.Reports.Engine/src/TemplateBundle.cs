/*
 * The data of one chart for ChartRenderer: a name and its groups, each group a series of items.
 */
using System.Collections.Generic;

internal sealed class TemplateBundle
{
	public string Name { get; set; }

	public List<ContentGroup> Items { get; } = new List<ContentGroup>();
}
