/*
 * Wraps a value that may be absent; Option.Some and Option.None create the two states, and callers
 * check IsSome or IsNone before reading Value.
 */
namespace OBNOZO.Sdk.Utilities
{
    public class Option<TValue>
    {
        public Option()
        {
            IsNone = true;
        }


        /// <summary>
        /// Some holds even when the given value is null; presence is tracked by the flag, not by
        /// the value.
        /// </summary>
        public Option(TValue value)
        {
            Value = value;
            IsSome = true;
        }


        /// <summary>
        /// Exactly one of IsNone and IsSome is true, since each constructor sets one flag and
        /// leaves the other false.
        /// </summary>
        public bool IsNone { get; private set; }
        public bool IsSome { get; private set; }
        /// <summary>
        /// For a None option this is default(TValue).
        /// </summary>
        public TValue Value { get; private set; }
    }

    /// <summary>
    /// Use this class to create an instance of 
    /// <see cref="Option{T}"/> type. 
    /// </summary>
    public class Option
    {
        /// <summary>
        /// Wraps a nothing and 
        /// indicates a value is absent.
        /// </summary>
        public static Option<TValue> None<TValue>()
        {
            return new Option<TValue>();
        }


        /// <summary>
        /// Wraps a something and 
        /// indicates a value is present.
        /// </summary>
        public static Option<TValue> Some<TValue>(TValue value)
        {
            return new Option<TValue>(value);
        }
    }
}
