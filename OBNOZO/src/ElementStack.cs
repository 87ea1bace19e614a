/*
 * A last-in, first-out stack stored in an array: index 0 holds the bottom element and index count
 * - 1 holds the top. Push doubles the array when it is full, and Pop clears the slot it frees.
 * Every change to the contents raises a version number, and the struct enumerator checks that
 * number on each MoveNext to detect changes made during enumeration. Enumeration, ToArray and both
 * copy methods produce elements from top to bottom. The class takes no locks itself;
 * ICollection.SyncRoot only provides an object that callers can lock on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// 後入れ先出しのスタックです。
/// </summary>
/// <typeparam name="T">要素の型</typeparam>
internal sealed class ElementStack<T> : IEnumerable<T>, ICollection, IEnumerable
{
    /// <summary>
    /// Only the first count slots are in use. Pop and Clear reset freed slots to default(T), so the
    /// stack does not keep removed elements alive.
    /// </summary>
    private T[] items;

    private int count;

    /// <summary>
    /// Raised by Push, Pop and Clear, and by TrimExcess when it replaces the array. Enumerators
    /// record it when created and throw if it changes.
    /// </summary>
    private int version;

    private object syncRoot;

    /// <summary>
    /// スタックのデフォルトコンストラクタです。
    /// </summary>
    public ElementStack()
    {
        // Starts with EmptyArray<T>.Empty. Because that array's length is 0, the first Push
        // allocates 4 slots.
        items = EmptyArray<T>.Empty;
        count = 0;
        version = 0;
    }

    /// <summary>
    /// 指定した初期容量の要素を格納できるように内部の配列を割り当てます。
    /// </summary>
    /// <param name="capacity">初期容量</param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// capacity は 0 未満です。
    /// </exception>
    public ElementStack(int capacity)
    {
        if (capacity < 0)
        {
            throw new ArgumentOutOfRangeException();
        }
        // A capacity of 0 is allowed; the first Push then allocates 4 slots instead of doubling 0.
        items = new T[capacity];
        count = 0;
        version = 0;
    }

    /// <summary>
    /// 指定したコレクションからこのクラスの新しいインスタンスを初期化します。
    /// </summary>
    /// <param name="collection">要素のコピー元となるコレクション</param>
    /// <exception cref="ArgumentNullException">
    /// collection が null です。
    /// </exception>
    public ElementStack(IEnumerable<T> collection)
    {
        if (collection == null)
        {
            throw new ArgumentNullException();
        }
        // A source that knows its count is copied in one block, first element at the bottom, so
        // the source's last element ends up on top. For example, a List holding 1, 2, 3 gives a
        // stack that pops 3 first. On this path version stays 0.
        ICollection<T> source = collection as ICollection<T>;
        if (source != null)
        {
            int size = source.Count;
            items = new T[size];
            source.CopyTo(items, 0);
            count = size;
            return;
        }
        // Any other sequence is pushed one element at a time, starting from 4 slots. The result
        // has the same layout as the block copy, with the last element enumerated on top, and
        // version ends up equal to the number of elements pushed.
        count = 0;
        items = new T[4];
        using (IEnumerator<T> enumerator = collection.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                Push(enumerator.Current);
            }
        }
    }

    /// <summary>
    /// スタックに格納されている要素の数を取得します。
    /// </summary>
    public int Count
    {
        get
        {
            return count;
        }
    }

    bool ICollection.IsSynchronized
    {
        get
        {
            return false;
        }
    }

    object ICollection.SyncRoot
    {
        get
        {
            if (syncRoot == null)
            {
                // Creates the lock object only once. If two threads race, CompareExchange keeps
                // whichever object was stored first, and both callers get that object back.
                Interlocked.CompareExchange(ref syncRoot, new object(), null);
            }
            return syncRoot;
        }
    }

    /// <summary>
    /// スタックからすべての要素を削除します。
    /// </summary>
    public void Clear()
    {
        // Clears only the used slots. The array keeps its length, so capacity is released only by
        // TrimExcess.
        Array.Clear(items, 0, count);
        count = 0;
        version++;
    }

    /// <summary>
    /// 指定した値がスタックに格納されているかどうかを判断します。
    /// </summary>
    /// <param name="item">検索する値</param>
    /// <returns>
    /// 指定した値がスタックに格納されている場合は true。
    /// それ以外の場合は false。
    /// </returns>
    public bool Contains(T item)
    {
        // Searches from the top of the stack downward and stops at the first match. A null item
        // matches only null slots. For a non-null item, null slots are skipped before the default
        // comparer is called, so Equals never receives a null slot.
        int index = count;
        EqualityComparer<T> comparer = EqualityComparer<T>.Default;
        while (index-- > 0)
        {
            if (item == null)
            {
                if (items[index] == null)
                {
                    return true;
                }
            }
            else if (items[index] != null && comparer.Equals(items[index], item))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// スタックの要素を先頭から順に既存の配列にコピーします。
    /// </summary>
    /// <param name="array">コピー先の 1 次元の配列</param>
    /// <param name="arrayIndex">コピーを開始する配列内の 0 から始まるインデックス</param>
    /// <exception cref="ArgumentNullException">
    /// array が null です。
    /// </exception>
    /// <exception cref="ArgumentOutOfRangeException">
    /// arrayIndex が 0 より小さいか、array の長さより大きくなっています。
    /// </exception>
    /// <exception cref="ArgumentException">
    /// スタックの要素数がコピー先配列の index から最後までの領域の要素数を超えています。
    /// </exception>
    public void CopyToReversed(T[] array, int arrayIndex)
    {
        if (array == null)
        {
            throw new ArgumentNullException(EncodedStringLoader.DecryptString(2070510500));
        }
        if (arrayIndex < 0 || arrayIndex > array.Length)
        {
            throw new ArgumentOutOfRangeException(EncodedStringLoader.DecryptString(2070510527), EncodedStringLoader.DecryptString(2070510514));
        }
        // This subtraction is never negative once the previous check has passed. It requires at
        // least count free slots from arrayIndex to the end of the array, so arrayIndex equal to
        // array.Length passes only when the stack is empty.
        if (array.Length - arrayIndex < count)
        {
            throw new ArgumentException(EncodedStringLoader.DecryptString(2070509692));
        }
        // Copies the used slots bottom to top and then reverses that range in place, so
        // array[arrayIndex] receives the top element. With 1, 2, 3 pushed in that order and
        // arrayIndex 1, the array ends as [_, 3, 2, 1].
        Array.Copy(items, 0, array, arrayIndex, count);
        Array.Reverse(array, arrayIndex, count);
    }

    /// <summary>
    /// Produces the same top-first layout as CopyToReversed but for an untyped array, which must be
    /// one-dimensional and zero-based. If the array's element type cannot hold T, Array.Copy throws
    /// ArrayTypeMismatchException, and that is rethrown as ArgumentException.
    /// </summary>
    void ICollection.CopyTo(Array array, int index)
    {
        if (array == null)
        {
            throw new ArgumentNullException();
        }
        if (array.Rank != 1)
        {
            throw new ArgumentException();
        }
        if (array.GetLowerBound(0) != 0)
        {
            throw new ArgumentException();
        }
        if (index < 0 || index > array.Length)
        {
            throw new ArgumentOutOfRangeException();
        }
        if (array.Length - index < count)
        {
            throw new ArgumentException();
        }
        try
        {
            Array.Copy(items, 0, array, index, count);
            Array.Reverse(array, index, count);
        }
        catch (ArrayTypeMismatchException)
        {
            throw new ArgumentException();
        }
    }

    /// <summary>
    /// スタックに対して反復処理を実行する列挙子を返します。
    /// </summary>
    public ElementStack<T>.Enumerator GetEnumerator()
    {
        // Returns the struct enumerator directly, so a foreach over an ElementStack<T> variable
        // does not box it. The interface methods below return it through an interface, which boxes
        // it.
        return new ElementStack<T>.Enumerator(this);
    }

    IEnumerator<T> IEnumerable<T>.GetEnumerator()
    {
        return new ElementStack<T>.Enumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return new ElementStack<T>.Enumerator(this);
    }

    /// <summary>
    /// 要素数が容量の 90% 未満の場合、容量を要素数に合わせます。
    /// </summary>
    public void TrimExcess()
    {
        // Trims only when at least 10% of the array is unused. With 10 slots the threshold is 9,
        // so 8 elements produce a new 8-slot array while 9 elements leave it as is. The cast
        // truncates, so 5 slots give a threshold of 4. An empty stack on an empty array is never
        // changed.
        int threshold = (int)(items.Length * 0.9);
        if (count < threshold)
        {
            T[] newItems = new T[count];
            Array.Copy(items, 0, newItems, 0, count);
            items = newItems;
            version++;
        }
    }

    /// <summary>
    /// スタックの先頭にあるオブジェクトを削除せずに返します。
    /// </summary>
    /// <exception cref="InvalidOperationException">
    /// スタックが空です。
    /// </exception>
    public T Peek()
    {
        if (count == 0)
        {
            throw new InvalidOperationException();
        }
        return items[count - 1];
    }

    /// <summary>
    /// スタックの先頭にあるオブジェクトを削除し、それを返します。
    /// </summary>
    /// <exception cref="InvalidOperationException">
    /// スタックが空です。
    /// </exception>
    public T Pop()
    {
        if (count == 0)
        {
            throw new InvalidOperationException();
        }
        // The version is raised before the element is read, so any open enumerator throws on its
        // next MoveNext.
        version++;
        // Decrements count first and then reads that slot. The slot is cleared afterwards so the
        // stack no longer holds the removed element.
        T item = items[--count];
        items[count] = default(T);
        return item;
    }

    /// <summary>
    /// オブジェクトをスタックの先頭に追加します。
    /// </summary>
    /// <param name="item">追加するオブジェクト。null にすることが出来る。</param>
    public void Push(T item)
    {
        if (count == items.Length)
        {
            // Growth doubles the length, or goes straight to 4 from an empty array. For example,
            // pushing a fifth element onto 4 slots allocates 8 and copies the 4 existing elements.
            T[] newItems = new T[items.Length == 0 ? 4 : 2 * items.Length];
            Array.Copy(items, 0, newItems, 0, count);
            items = newItems;
        }
        items[count++] = item;
        version++;
    }

    /// <summary>
    /// スタックの要素を先頭から順に新しい配列にコピーします。
    /// </summary>
    public T[] ToArray()
    {
        // Fills the result from the top down: after pushing 1, 2, 3 in that order, the result is
        // [3, 2, 1].
        T[] result = new T[count];
        for (int i = 0; i < count; i++)
        {
            result[i] = items[count - i - 1];
        }
        return result;
    }

    /// <summary>
    /// スタックの列挙子です。
    /// </summary>
    public struct Enumerator : IEnumerator<T>, IEnumerator, IDisposable
    {
        private ElementStack<T> stack;

        /// <summary>
        /// The index is -2 before the first MoveNext, -1 after the end or after Dispose, and
        /// otherwise the slot that current came from.
        /// </summary>
        private int index;

        /// <summary>
        /// A copy of the stack's version taken when the enumerator was created; MoveNext and Reset
        /// compare it with the stack's current version.
        /// </summary>
        private int version;

        private T current;

        internal Enumerator(ElementStack<T> stack)
        {
            this.stack = stack;
            version = stack.version;
            index = -2;
            current = default(T);
        }

        public void Dispose()
        {
            // Setting -1 makes later MoveNext calls return false and Current throw, just as after
            // the last element.
            index = -1;
        }

        /// <summary>
        /// 列挙子をスタックの先頭から末尾に向かって進めます。
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// 列挙中にスタックが変更されました。
        /// </exception>
        public bool MoveNext()
        {
            // Checked on every call, even after the end, so changing the stack after enumeration
            // has finished still makes the next MoveNext throw.
            if (version != stack.version)
            {
                throw new InvalidOperationException(EncodedStringLoader.DecryptString(2070510556));
            }
            if (index == -2)
            {
                // The first call starts at the top slot. For an empty stack this gives -1, which
                // is also the finished state.
                index = stack.count - 1;
                bool hasNext = index >= 0;
                if (hasNext)
                {
                    current = stack.items[index];
                }
                return hasNext;
            }
            if (index == -1)
            {
                return false;
            }
            // Moves down toward slot 0. Stepping below slot 0 leaves the index at -1, the finished
            // state, and clears current.
            bool result = --index >= 0;
            if (result)
            {
                current = stack.items[index];
                return result;
            }
            current = default(T);
            return result;
        }

        public T Current
        {
            get
            {
                // Throws before the first MoveNext and after the end, so an out-of-date value is
                // never returned.
                if (index == -2)
                {
                    throw new InvalidOperationException();
                }
                if (index == -1)
                {
                    throw new InvalidOperationException();
                }
                return current;
            }
        }

        object IEnumerator.Current
        {
            get
            {
                if (index == -2)
                {
                    throw new InvalidOperationException();
                }
                if (index == -1)
                {
                    throw new InvalidOperationException();
                }
                return current;
            }
        }

        void IEnumerator.Reset()
        {
            if (version != stack.version)
            {
                throw new InvalidOperationException();
            }
            // Returns the enumerator to its state before the first MoveNext, but only if the stack
            // has not changed since the enumerator was created.
            index = -2;
            current = default(T);
        }
    }
}
