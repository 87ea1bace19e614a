/*
 * Small extension helpers. One wraps a transformation into a parameterless function and two
 * replace a null reference with a default. Clone makes a deep copy by serializing an object into
 * memory and reading it back.
 */
using System;
using System.IO;

using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace OBNOZO.Sdk.Utilities
{
	public static class ObjectExtensions
	{
		/// <summary>
		/// Defers execution of a specified transformation function on an object,
		/// just as for coalescing functions.
		/// </summary>
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		public static Func<TResult> Deferred<TItem, TResult>(this TItem item, Func<TItem, TResult> deferred)
		{
			Contract.RequiresArgumentNonNull(() => deferred, deferred);
			// The closure captures item, so deferred runs each time the returned function is
			// invoked, not now.
			return () => deferred(item);
		}

		/// <summary>
		/// Gets the specified object or a default value.
		/// </summary>
		/// <param name="item">The object to coalesce.</param>
		/// <param name="defaultItem">The value to use if this object is null.</param>
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		public static TItem OrDefault<TItem>(this TItem item, TItem defaultItem) where TItem: class
		{
			// Wraps the value in a function so both overloads share the same coalescing path.
			return item.OrDefault(() => defaultItem);
		}

		/// <summary>
		/// Gets the specified object or a default value.
		/// </summary>
		/// <param name="item">The object to coalesce.</param>
		/// <param name="defaultFunc">The function to execute to get the default value if the object is null.</param>
		[DebuggerStepThrough]
		[DebuggerNonUserCode]
		public static TItem OrDefault<TItem>(this TItem item, Func<TItem> defaultFunc) where TItem: class
		{
			Contract.RequiresArgumentNonNull(() => defaultFunc, defaultFunc);
			// defaultFunc runs only when item is null.
			return item ?? defaultFunc();
		}

        /// <summary>
        /// Clones this instance via serialization/deserialization.
        /// </summary>
        /// <typeparam name="T">The type of the object to clone.</typeparam>
        /// <param name="source">The source.</param>
        /// <returns></returns>
		public static T Clone<T>(T source)
		{
			// Checks the static type T before the null check, so a non-serializable T throws even
			// for a null source.
			if (!typeof(T).IsSerializable)
				throw new ArgumentException("The type must be serializable.", "source");

			if (ReferenceEquals(source, null)) return default(T);

			IFormatter formatter = new BinaryFormatter();
			Stream stream = new MemoryStream();
			using(stream)
			{
				formatter.Serialize(stream, source);
				// Rewinds to the start so Deserialize reads the bytes just written, producing a
				// new object graph.
				stream.Seek(0, SeekOrigin.Begin);
				return (T)formatter.Deserialize(stream);
			}
		}
	}
}
