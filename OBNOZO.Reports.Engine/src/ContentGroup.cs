/*
 * One series of a chart: its title and its items.
 */
using System.Collections.Generic;

internal sealed class ContentGroup
{
	public string Title { get; set; }

	public List<ContentItem> Entries { get; } = new List<ContentItem>();
}
