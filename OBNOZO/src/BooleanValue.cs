/*
 * Holds two small value types: an immutable generic pair with value-based equality, and a boolean
 * node in the ValueNode family that can take its value from other kinds of node. Each ValueNode
 * reports its kind as an integer from Kind. ConvertFrom switches on the source's kind, casts the
 * source to the matching concrete class and converts its value. The declared type is copied before the
 * switch, so it is carried over even when the conversion then throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

/// <summary>
/// Both items are compared with EqualityComparer&lt;T&gt;.Default, so two pairs with equal items
/// are equal and hash alike, and null items are allowed.
/// </summary>
internal sealed class Pair2<T0, T1> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T0 m_item1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly T1 m_item2;

    [DebuggerHidden]
    public Pair2(T0 item1, T1 item2) {
        m_item1 = item1;
        m_item2 = item2;
    }

    public T0 GetFirst() {
        return m_item1;
    }

    public T1 GetSecond() {
        return m_item2;
    }

    [DebuggerHidden]
    public override bool Equals(object obj) {
        var other = obj as Pair2<T0, T1>;
        return other != null
            && EqualityComparer<T0>.Default.Equals(m_item1, other.m_item1)
            && EqualityComparer<T1>.Default.Equals(m_item2, other.m_item2);
    }

    [DebuggerHidden]
    public override int GetHashCode() {
        // Unchecked lets the multiply and add wrap on overflow instead of throwing. The first
        // item's hash is offset and multiplied before the second is added, so swapping the items
        // generally changes the result.
        unchecked {
            int num = 421828875 + EqualityComparer<T0>.Default.GetHashCode(m_item1);
            return num * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(m_item2);
        }
    }

    [DebuggerHidden]
    public override string ToString() {
        // The null-conditional calls pass a null argument for a null item instead of throwing.
        return String.Format(null, EncodedStringLoader.DecryptString(2070510184), new object[] { m_item1?.ToString(), m_item2?.ToString() });
    }
}

internal sealed class BooleanValue : ValueNode {
    private bool m_value;

    public BooleanValue() {
    }

    public bool Flag { 
        get { return m_value; } 
        set { m_value = value; }
    }

    public override object BoxedValue() {
        return Flag;
    }

    public override void BoxedValue(object value) {
        Flag = Convert.ToBoolean(value);
    }

    public override int Kind() {
        return 0;
    }

    /// <summary>
    /// Kinds not listed here, including kinds 20 and 13 that IntValue accepts, throw
    /// ArgumentOutOfRangeException, and the declared type set above stays in place.
    /// </summary>
    public override ValueNode ConvertFrom(ValueNode other) {
        this.DeclaredType(other.DeclaredType());

        // Numeric sources go through Convert.ToBoolean, so any non-zero value gives true and zero
        // gives false; kind 0 is another BooleanValue and is copied directly.
        switch (other.Kind()) {
            case 0:
                this.Flag = ((BooleanValue)other).Flag;
                break;
            case 17:
                this.Flag = Convert.ToBoolean(((IntValue)other).Value);
                break;
            case 11:
                this.Flag = Convert.ToBoolean(((LongVariant)other).GetValue());
                break;
            case 14:
                this.Flag = Convert.ToBoolean(((Int16Variant)other).GetValue());
                break;
            case 5:
                this.Flag = Convert.ToBoolean(((Int32Value)other).GetValue());
                break;
            case 3:
                this.Flag = Convert.ToBoolean(((UInt64Value)other).Value());
                break;
            case 10:
                this.Flag = Convert.ToBoolean(((UShortValue)other).GetValue());
                break;
            case 4:
                this.Flag = Convert.ToBoolean((object)((IntPtrValue)other).Value);
                break;
            case 8:
                this.Flag = Convert.ToBoolean((object)((NativeUIntValue)other).GetValue());
                break;
            case 22:
                // The wrapper's inner value is passed as object, so the result depends on its
                // runtime type.
                this.Flag = Convert.ToBoolean(((ValueWrapper)other).GetInnerValue());
                break;
            case 23:
                this.Flag = Convert.ToBoolean(((SByteValue)other).GetValue());
                break;
            case 15:
                this.Flag = Convert.ToBoolean(((ByteValue)other).Value());
                break;
            case 16:
                this.Flag = Convert.ToBoolean((object)((DateTimeValue)other).GetValue());
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        return this;
    }

    /// <summary>
    /// The new node gets this flag and declared type, and the source is left unchanged.
    /// </summary>
    public override ValueNode Clone() {
        BooleanValue deepCopy = new BooleanValue();
        deepCopy.Flag = m_value;
        deepCopy.DeclaredType(DeclaredType());
        return deepCopy;
    }
}
