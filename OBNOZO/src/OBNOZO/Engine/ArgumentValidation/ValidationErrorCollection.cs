/*
 * Collects validation errors in the order they are added and lets callers enumerate them;
 * AnalyzerContainer forwards a whole collection through its ArgumentValidationFailed event.
 */
using System.Collections;
using System.Collections.Generic;

namespace OBNOZO.Engine.ArgumentValidation
{
	public class ValidationErrorCollection : IEnumerable<ValidationError>
	{
		private readonly List<ValidationError> items = new List<ValidationError>() ;

		public void Add( string format, params object[] parameter)
		{
			// The arguments are formatted with string.Format, so a placeholder without a matching
			// argument throws FormatException before anything is added.
			string message = string.Format(format, parameter);
			Add(message);
		}
		
		public void Add(string message)
		{
			// Every message, including formatted ones, ends up here and is wrapped in a
			// ValidationError; the list offers no way to remove entries.
			items.Add(new ValidationError(message));
		}

		public IEnumerator<ValidationError> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		/// <summary>
		/// The non-generic enumerator delegates to the generic one, so both see the same list in
		/// the same order.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
