/*
 * Produces an IByteBuffer, trying SecureByteBuffer first and falling back to ListByteBuffer when
 * creating it throws or its self-test fails. The self-test writes three bytes, reads them back and
 * then clears the buffer.
 */
using System;
using System.Threading;

/// <summary>
/// Creates the byte buffer, preferring the secure implementation when it works
/// </summary>
internal static class ProviderFactory
{
	/// <summary>
	/// Creates a working byte buffer
	/// </summary>
	public static IByteBuffer CreateProvider()
	{
		return TryCreateSecureBuffer() ?? new ListByteBuffer();
	}

	private static IByteBuffer TryCreateSecureBuffer()
	{
		SecureByteBuffer buffer = null;
		try
		{
			buffer = new SecureByteBuffer();
			// A buffer that fails the self-test is disposed before null is returned, so the
			// fallback is used.
			if (!IsWorking(buffer))
			{
				buffer.Dispose();
				return null;
			}
			return buffer;
		}
		catch (Exception exception) when (!IsThreadTermination(exception))
		{
			if (buffer != null)
			{
				buffer.Dispose();
			}
			return null;
		}
	}

	/// <summary>
	/// The catch filter excludes thread abort and interrupt, so these still end the thread instead
	/// of selecting the fallback.
	/// </summary>
	private static bool IsThreadTermination(Exception exception)
	{
		return exception is ThreadAbortException || exception is ThreadInterruptedException;
	}

	private static bool IsWorking(IByteBuffer buffer)
	{
		// The samples include the extremes 0 and 255. The count must be 3 after writing, every
		// read must match its sample, and the count must be 0 after Clear.
		byte[] sample = { 0, 130, 255 };
		for (int index = 0; index < sample.Length; index++)
		{
			byte value = sample[index];
			buffer.ModifyByte(index, ref value);
		}

		if (buffer.GetCount() != sample.Length)
		{
			return false;
		}

		for (int index = 0; index < sample.Length; index++)
		{
			byte value;
			buffer.ReadByte(index, out value);
			if (value != sample[index])
			{
				return false;
			}
		}

		buffer.Clear();
		if (buffer.GetCount() != 0)
		{
			return false;
		}
		return true;
	}
}
