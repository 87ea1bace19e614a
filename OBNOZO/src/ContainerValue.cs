/*
 * Holds a reference to another ValueNode as the node of kind 2, and copies only from another node
 * of that kind.
 */
using System;

internal sealed class ContainerValue : LicenseStub {
    private ValueNode m_inner;

    public ContainerValue() {
    }

    public ValueNode Inner {
        get { return m_inner; }
        set { m_inner = value; }
    }

    public override object BoxedValue() {
        return Inner;
    }

    public override void BoxedValue(object value) {
        Inner = (ValueNode)value;
    }

    public override int Kind() {
        return 2;
    }

    /// <summary>
    /// Only the reference is copied, so both containers then share one inner node.
    /// </summary>
    public override ValueNode ConvertFrom(ValueNode other) {
        this.DeclaredType(other.DeclaredType());

        if (other.Kind() == 2) {
            this.Inner = ((ContainerValue)other).Inner;
        } else {
            throw new ArgumentOutOfRangeException();
        }

        return this;
    }

    /// <summary>
    /// Clone is shallow as well: the inner node is shared, not cloned.
    /// </summary>
    public override ValueNode Clone() {
        ContainerValue deepCopy = new ContainerValue();
        deepCopy.Inner = Inner;
        deepCopy.DeclaredType(DeclaredType());
        return deepCopy;
    }
}
