/*
 * A named node in a tree of settings: each node carries string attributes keyed by name and an
 * ordered list of child nodes. The collections are public fields created empty for callers to fill
 * directly, and the name stays null until it is set.
 */
using System.Collections.Generic;

/// <summary>
/// Provides a node of the object graph.
/// </summary>
internal sealed class ConfigNode
{
    /// <summary>
    /// Holds the name.
    /// </summary>
    private string name;
    /// <summary>
    /// Holds the field data.
    /// </summary>
    public Dictionary<string, string> Attributes = new Dictionary<string, string>();
    /// <summary>
    /// Holds the associated child nodes.
    /// </summary>
    public List<ConfigNode> Children = new List<ConfigNode>();

    /// <summary>
    /// Gets the name.
    /// </summary>
    /// <returns> The name. </returns>
    public string Name()
    {
        return this.name;
    }

    /// <summary>
    /// Sets the name.
    /// </summary>
    /// <param name="value"> The name. </param>
    public void Name(string value)
    {
        this.name = value;
    }
}
