/*
 * Holds a signed 16-bit value node and converts other values into it. The BoxedValue setter
 * narrows common integer and floating types with casts and falls back to Convert.ToInt16. ConvertFrom
 * copies the source's declared type, then converts the source by its Kind. Clone copies both the value and
 * the declared type.
 */
using System;

internal sealed class Int16Variant : ValueNode
{
	short value;

	public Int16Variant()
	{
	}

	public short GetValue()
	{
	    return value;
	}

	public void SetValue(short value)
	{
	    this.value = value;
	}

	public override object BoxedValue()
	{
	    return GetValue();
	}

	public override void BoxedValue(object value)
	{
	    // Handle some special cases like int32, uint16 etc...
	    if (value is Int32)
	    {
	        // In an unchecked context the cast keeps the low 16 bits, so 70000 becomes 4464
	        // instead of throwing.
	        SetValue((Int16)(Int32)value);
	        return;
	    }

	    if (value is Int64)
	    {
	        SetValue((Int16)(Int64)value);
	        return;
	    }

	    if (value is UInt16)
	    {
	        SetValue((Int16)(UInt16)value);
	        return;
	    }

	    if (value is UInt32)
	    {
	        SetValue((Int16)(UInt32)value);
	        return;
	    }

	    if (value is UInt64)
	    {
	        SetValue((Int16)(UInt64)value);
	        return;
	    }

	    // Floating point handling
	    if (value is Single)
	    {
	        // Floating casts truncate toward zero, so 3.9 becomes 3 and -3.9 becomes -3.
	        SetValue((Int16)(Single)value);
	        return;
	    }

	    if (value is Double)
	    {
	        SetValue((Int16)(Double)value);
	        return;
	    }

	    // Convert.ToInt16 parses strings, returns 0 for null, and throws OverflowException for
	    // out-of-range values.
	    SetValue(Convert.ToInt16(value));
	}

	public override ValueNode Clone()
	{
	    var copy = new Int16Variant();

	    copy.SetValue(GetValue());
	    copy.DeclaredType(DeclaredType());

	    return copy;
	}

	/// <summary>
	/// This Kind matches case 14 in ConvertFrom, where another Int16Variant is copied directly.
	/// </summary>
	public override int Kind()
	{
	    return 14;
	}

	public override ValueNode ConvertFrom(ValueNode source)
	{
	    // The declared type is set before the switch, so an unsupported Kind throws after the declared type has
	    // already changed.
	    DeclaredType(source.DeclaredType());

	    switch (source.Kind())
	    {
		// A boolean becomes 1 or 0.
		case 0: (value) = (Int16)Convert.ToByte(((BooleanValue)source).Flag); break;
		case 15: (value) = (Int16)((ByteValue)source).Value(); break;
		case 23: (value) = (Int16)((SByteValue)source).GetValue(); break;
		case 14: (value) = ((Int16Variant)source).GetValue(); break;
		case 17: (value) = (Int16)((IntValue)source).Value; break;
		case 11: (value) = (Int16)((LongVariant)source).GetValue(); break;
		case 16: (value) = Convert.ToInt16(((DateTimeValue)source).GetValue()); break;
		case 10: (value) = (Int16)((UShortValue)source).GetValue(); break;
		case 5: (value) = (Int16)((Int32Value)source).GetValue(); break;
		case 3: (value) = (Int16)((UInt64Value)source).Value(); break;
		case 13: (value) = (Int16)((SingleValue)source).GetValue(); break;
		case 20: (value) = (Int16)((DoubleValue)source).GetValue(); break;
		case 4: (value) = (Int16)(int)((IntPtrValue)source).Value; break;
		case 22: (value) = Convert.ToInt16(((ValueWrapper)source).GetInnerValue()); break;
		// Any Kind not listed here is rejected.
		default: throw new ArgumentOutOfRangeException();
	    }

	    return this;
	}
}
