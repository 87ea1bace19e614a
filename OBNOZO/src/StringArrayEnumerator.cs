/*
 * Steps through an array of strings. It starts before the first element, moves forward with
 * MoveNext and can look one element ahead with Next. Current throws unless the cursor is on an
 * element. The array is kept by reference.
 */
using System;

internal sealed class StringArrayEnumerator : ArgumentCursor, IDisposable
{
    private string[] _Items;
    private int _CurrentIndex;
    private int _Length;

    public StringArrayEnumerator(string[] items)
    {
        ArgumentGuard.RequireNotNull(items, EncodedStringLoader.DecryptString(2070506236));

        _Items = items;
        // An index of -1 means MoveNext has not yet been called; Current and Next throw in that
        // state.
        _CurrentIndex = -1;
        _Length = items.Length;
    }

    public String Current
    {
        get
        {
            if (_CurrentIndex == -1)
            {
                throw new InvalidOperationException();
            }
            if (_CurrentIndex >= _Length)
            {
                throw new InvalidOperationException();
            }
            return _Items[_CurrentIndex];
        }
    }

    public String Next
    {
        get
        {
            if (_CurrentIndex == -1)
            {
                throw new InvalidOperationException();
            }
            if (_CurrentIndex >= _Length)
            {
                throw new InvalidOperationException();
            }
            // On the last element, Next returns null instead of reading past the end of the array.
            if (IsLast)
            {
                return null;
            }
            return _Items[_CurrentIndex+1];
        }
    }

    public bool IsLast
    {
        get { return _CurrentIndex == _Length - 1; }
    }

    public void Reset()
    {
        _CurrentIndex = -1;
    }

    public bool MoveNext()
    {
        // Once the index reaches _Length it stops there. For example, with three items MoveNext
        // returns true, true, true and then false on every later call.
        if (_CurrentIndex < _Length)
        {
            _CurrentIndex++;
            return _CurrentIndex < _Length;
        }
        return false;
    }

    public String Remainder()
    {
        throw new NotSupportedException();
    }

    public bool MovePrevious()
    {
        // Throws when the cursor is on the first element or has not started; otherwise it steps
        // back by one.
        if (_CurrentIndex <= 0)
        {
            throw new InvalidOperationException();
        }
        if (_CurrentIndex <= _Length)
        {
            _CurrentIndex--;
            return _CurrentIndex <= _Length;
        }
        return false;
    }

    /// <summary>
    /// The cursor holds no resources, so disposing it does nothing.
    /// </summary>
    void IDisposable.Dispose()
    {
    }
}
