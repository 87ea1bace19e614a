/*
 * Holds a MethodBase as a value node of kind 1. Clone and Merge carry the call chain along with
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


    public override object Value
    {
        get { return Method(); }
        set { Method((MethodBase)value); }
    }

    public override int Kind
    {
        get { return 1; }
    }

    /// <summary>
    /// Merge changes this node and returns it, rather than a new node. It copies the other node's
    /// call chain before checking the kind, so a node that is not of kind 1 throws after the call
    /// chain has already been replaced.
    /// </summary>
    public override ValueNode Merge(ValueNode other)
    {
        SetCallChain(other.GetCallChain());
        int Number = other.Kind;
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
        Clone.SetCallChain(GetCallChain());
        return Clone;
    }
}
