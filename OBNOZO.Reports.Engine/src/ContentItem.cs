/*
 * One point of a chart series: the category text and its value.
 */
internal sealed class ContentItem
{
	public string Text { get; set; }

	public int Position { get; set; }
}
