/*
 * Holds a MethodBase as a value node of kind 1. Clone and ConvertFrom carry the declared type along with
 * the method. GetFunctionPointer needs a method to have been set first.
 */
using System.Reflection;

internal sealed class MethodBaseHolder : ValueNode
{
    MethodBase _MethodBase;
    public MethodBase Method()
    {
        return _MethodBase;
    }

    public void Method(MethodBase value)
    {
        _MethodBase = value;
    }

    public System.IntPtr GetFunctionPointer()
    {
        return Method().MethodHandle.GetFunctionPointer();
    }


    public override object BoxedValue()
    {
        return Method();
    }

    public override void BoxedValue(object value)
    {
        Method((MethodBase)value);
    }

    public override int Kind()
    {
        return 1;
    }

    /// <summary>
    /// ConvertFrom changes this node and returns it, rather than a new node. It copies the other node's
    /// declared type before checking the kind, so a node that is not of kind 1 throws after the
    /// declared type has already been replaced.
    /// </summary>
    public override ValueNode ConvertFrom(ValueNode other)
    {
        DeclaredType(other.DeclaredType());
        int Number = other.Kind();
        if (Number == 1)
        {
            Method((other as MethodBaseHolder).Method());
        }
        else
        {
            throw new System.ArgumentOutOfRangeException();
        }

        return this;
    }

    public override ValueNode Clone()
    {
        MethodBaseHolder Clone = new MethodBaseHolder();
        Clone.Method(_MethodBase);
        Clone.DeclaredType(DeclaredType());
        return Clone;
    }
}
