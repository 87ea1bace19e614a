/*
 * Holds one label string for each class it marks, and AttributeUsage limits it to classes. With
 * default settings it may appear once per class and is inherited by subclasses. The constructor
 * stores the text through SetLabel, and nothing checks it for null or empty.
 */
using System;

/// <summary>
/// Attaches a label text to a class.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
internal sealed class LabelAttribute : Attribute
{
    private string Text;
    /// <summary>
    /// Initializes the attribute with its label text.
    /// </summary>
    /// <param name="text">The label text.</param>
    internal LabelAttribute(string text)
    {
        this.SetLabel(text);
    }

    /// <summary>
    /// Get the text as it was supplied in the constructor call.
    /// </summary>
    /// <returns>Returns the label text.</returns>
    internal string GetLabel()
    {
        return this.Text;
    }

    /// <summary>
    /// Sets the label text.
    /// </summary>
    /// <param name="text">The label text.</param>
    internal void SetLabel(string text)
    {
        this.Text = text;
    }
}
