/*
 * Holds one byte in the value graph and converts into it from boxed objects or from other value
 * nodes. Both paths narrow wider numbers with casts, which are unchecked by default, so
 * out-of-range integers wrap instead of failing, while input reaching the Convert.ToByte fallbacks
 * is range-checked and can throw.
 */
using System;

/// <summary>
/// Provides a byte value.
/// </summary>
internal sealed class ByteValue : ValueNode
{
    #region Fields

    /// <summary>
    /// Holds the data.
    /// </summary>
    private byte data;

    #endregion

    #region Properties

    /// <summary>
    /// Gets the data.
    /// </summary>
    /// <returns> The data. </returns>
    public byte Value()
    {
        return this.data;
    }

    /// <summary>
    /// Sets the data.
    /// </summary>
    /// <param name="data"> The data. </param>
    public void Value(byte data)
    {
        this.data = data;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Deep clones this object.
    /// </summary>
    /// <returns> A new instance that is a deep clone of this object. </returns>
    public override ValueNode Clone()
    {
        ByteValue cloned = new ByteValue();
        cloned.Value(this.data);
        cloned.DeclaredType(this.DeclaredType());
        return cloned;
    }

    /// <summary>
    /// Gets the value represented.
    /// </summary>
    /// <returns> The value. </returns>
    public override object BoxedValue()
    {
        return this.Value();
    }

    /// <summary>
    /// Sets the value represented.
    /// </summary>
    /// <param name="obj"> The object. </param>
    public override void BoxedValue(object obj)
    {
        // Each numeric type is unboxed to its exact type first, because a boxed value can only be
        // unboxed to the type it holds; casting the object straight to byte would throw
        // InvalidCastException. Example: a boxed int 300 is unboxed to 300 and then wraps to 44.
        if (obj is short)
        {
            this.Value((byte)(short)obj);
        }
        else if (obj is int)
        {
            this.Value((byte)(int)obj);
        }
        else if (obj is long)
        {
            this.Value((byte)(long)obj);
        }
        else if (obj is ushort)
        {
            this.Value((byte)(ushort)obj);
        }
        else if (obj is uint)
        {
            this.Value((byte)(uint)obj);
        }
        else if (obj is ulong)
        {
            this.Value((byte)(ulong)obj);
        }
        else if (obj is float)
        {
            // The fraction is cut off toward zero, so 2.9f becomes 2.
            this.Value((byte)(float)obj);
        }
        else if (obj is double)
        {
            this.Value((byte)(double)obj);
        }
        else
        {
            // Everything else, such as byte, sbyte, bool, decimal, char or numeric strings, goes
            // through Convert.ToByte, which throws OverflowException outside 0..255,
            // FormatException for non-numeric text, and returns 0 for null.
            this.Value(Convert.ToByte(obj));
        }
    }

    /// <summary>
    /// Gets the kind of the value represented.
    /// </summary>
    /// <returns> The kind. </returns>
    public override int Kind()
    {
        // 15 is the kind code the ConvertFrom switches use to recognise a ByteValue.
        return 15;
    }

    /// <summary>
    /// Converts from some other value.
    /// </summary>
    /// <param name="other"> The other value. </param>
    /// <returns> This instance. </returns>
    public override ValueNode ConvertFrom(ValueNode other)
    {
        this.DeclaredType(other.DeclaredType());
        // The declared type is copied from the source first. Each case then casts to the node
        // class that matches the kind code, so a node reporting a code that does not match its
        // class throws InvalidCastException.
        switch (other.Kind())
        {
            // True becomes 1 and false becomes 0.
            case 0: this.Value(Convert.ToByte(((BooleanValue)other).Flag)); break;
            case 15: this.Value(((ByteValue)other).Value()); break;
            case 14: this.Value((byte)((Int16Variant)other).GetValue()); break;
            case 17: this.Value((byte)((IntValue)other).Value); break;
            case 11: this.Value((byte)((LongVariant)other).GetValue()); break;
            case 23: this.Value((byte)((SByteValue)other).GetValue()); break;
            // The date value is boxed and passed to Convert.ToByte, so it is converted and checked
            // rather than cast.
            case 16: this.Value(Convert.ToByte((object)((DateTimeValue)other).GetValue())); break;
            case 13: this.Value((byte)((SingleValue)other).GetValue()); break;
            case 20: this.Value((byte)((DoubleValue)other).GetValue()); break;
            // The native value is narrowed to int first and then to byte.
            case 4: this.Value((byte)(int)((IntPtrValue)other).Value); break;
            case 8: this.Value((byte)(uint)((NativeUIntValue)other).GetValue()); break;
            case 10: this.Value((byte)((UShortValue)other).GetValue()); break;
            case 5: this.Value((byte)((Int32Value)other).GetValue()); break;
            case 3: this.Value((byte)((UInt64Value)other).Value()); break;
            // The wrapped inner value goes through Convert.ToByte and is therefore range-checked.
            case 22: this.Value(Convert.ToByte(((ValueWrapper)other).GetInnerValue())); break;
            // Kinds without a case, such as 1, 2 or 6, throw ArgumentOutOfRangeException, and only
            // the declared type has changed by then.
            default: throw new ArgumentOutOfRangeException();
        }

        // Returns the same instance, so calls can be chained, as in new
        // ByteValue().ConvertFrom(node).
        return this;
    }

    #endregion
}
