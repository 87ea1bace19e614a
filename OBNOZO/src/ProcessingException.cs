/// <summary>
/// Application-level exception for processing failures, with message, inner-exception,
/// parameterless and serialization constructors that each pass straight to ApplicationException.
/// </summary>
internal class ProcessingException : System.ApplicationException
{
	internal ProcessingException(string message, System.Exception innerException) : base(message, innerException)
	{
	}
	internal ProcessingException(string message) : base(message)
	{
	}
	internal ProcessingException() : base()
	{
	}
	internal ProcessingException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
	{
	}
}
