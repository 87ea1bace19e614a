/*
 * Holds one validation message, which is checked through Contract on construction and cannot be
 * changed afterwards.
 */
using System.Linq.Expressions;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Engine.ArgumentValidation
{
	public class ValidationError
	{
		private string message;

		public ValidationError(string message)
		{
			// The lambda hands the message parameter to Contract as an expression, so the check
			// can refer to the argument by name.
			Contract.RequiresArgumentNonNullAndNonEmptyString( () => message, message );
			Message = message;
		}

		public string Message
		{
			get { return message; }
			private set { message = value; }
		}
	}
}
