/*
 * A fixed-length array of objects that records which positions have been written, so callers can
 * tell when every slot is filled. The storage object holds both the value buffer and the set of
 * assigned indexes and can be passed in, which lets two SlotArray instances share one state.
 */
using System.Collections.Generic;

/// <summary>
/// Provides a fixed size buffer based dictionary.
/// </summary>
internal sealed class SlotArray
{
    /// <summary>
    /// Holds the backing state.
    /// </summary>
    private readonly SlotStorage backingState;

    /// <summary>
    /// Initializes a new instance of the <see cref="SlotArray"/> class.
    /// </summary>
    /// <param name="size"> The size. </param>
    internal SlotArray(int size)
        : this(new SlotStorage(size))
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SlotArray"/> class.
    /// </summary>
    /// <param name="state"> The state. </param>
    internal SlotArray(SlotStorage state)
    {
        this.backingState = state;
    }

    /// <summary>
    /// Gets value indicating whether this instance is complete.
    /// </summary>
    /// <returns> <c>true</c> if this instance is complete; otherwise <c>false</c>. </returns>
    internal bool IsFull()
    {
        // Full means the number of distinct indexes written equals the buffer length; a slot set
        // to null still counts, and a zero-size array is full from the start.
        return this.backingState.AssignedIndexes.Count == this.backingState.Values.Length;
    }

    /// <summary>
    /// Gets or sets the <see cref="object"/> with the specified index.
    /// </summary>
    /// <value> The <see cref="object"/>. </value>
    /// <param name="index"> The index. </param>
    /// <returns> A <see cref="object"/>. </returns>
    internal object this[int index]
    {
        get
        {
            // Reading a slot that was never written returns null rather than failing; an index
            // outside 0..size-1 throws IndexOutOfRangeException.
            return this.backingState.Values[index];
        }
        set
        {
            // The set holds each index once, so writing the same index again does not move the
            // count toward full. Example: size 3, writes to 0, 0 and 2 leave the count at 2, so
            // IsFull is false.
            this.backingState.AssignedIndexes.Add(index);
            this.backingState.Values[index] = value;
        }
    }

    /// <summary>
    /// Utility class for compartmentalizing the state necessary for a SlotArray.
    /// </summary>
    internal sealed class SlotStorage
    {
        /// <summary>
        /// Holds the buffer.
        /// </summary>
        public readonly object[] Values;
        /// <summary>
        /// Holds the used indices.
        /// </summary>
        public readonly HashSet<int> AssignedIndexes;

        /// <summary>
        /// Initializes a new instance of the <see cref="SlotStorage"/> class.
        /// </summary>
        /// <param name="size"> The size. </param>
        public SlotStorage(int size)
        {
            // Both collections are created here and never replaced, because the fields are
            // readonly; only their contents change.
            this.AssignedIndexes = new HashSet<int>();
            this.Values = new object[size];
        }
    }
}
