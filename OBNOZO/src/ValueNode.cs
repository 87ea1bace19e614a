/*
 * Abstract base for typed values in the serializer's object graph. Each subclass stores one value,
 * exposes it boxed for generic code and reports an integer kind; other subclasses switch on that
 * kind in ConvertFrom to cast the source to its concrete class before reading it. The declared
 * type is kept apart from the stored value and is copied by Clone and ConvertFrom.
 */
using System;

/// <summary>
/// Provides a value.
/// </summary>
internal abstract class ValueNode
{
    #region Fields

    /// <summary>
    /// The type.
    /// </summary>
    private Type type;

    #endregion

    #region Members

    /// <summary>
    /// Gets the type of the value represented.
    /// </summary>
    /// <returns> The type. </returns>
    public Type DeclaredType()
    {
        // Null until the setter is called; nothing ties it to the runtime type of the stored
        // value.
        return this.type;
    }

    /// <summary>
    /// Sets the type of the value represented.
    /// </summary>
    /// <param name="value"> The type. </param>
    public void DeclaredType(Type value)
    {
        this.type = value;
    }

    /// <summary>
    /// Gets the value represented.
    /// </summary>
    /// <returns> The value. </returns>
    public abstract object BoxedValue();

    /// <summary>
    /// Sets the value represented.
    /// </summary>
    /// <param name="value"> The value. </param>
    public abstract void BoxedValue(object value);

    /// <summary>
    /// Gets the kind of the value represented.
    /// </summary>
    /// <returns> The kind. </returns>
    public abstract int Kind();

    /// <summary>
    /// Converts from some other value.
    /// </summary>
    /// <param name="other"> The other value. </param>
    /// <returns> This instance. </returns>
    public abstract ValueNode ConvertFrom(ValueNode other);

    /// <summary>
    /// Deep clones this object.
    /// </summary>
    /// <returns> A new instance that is a deep clone of this object. </returns>
    public abstract ValueNode Clone();

    #endregion
}
