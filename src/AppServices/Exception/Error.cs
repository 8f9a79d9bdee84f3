namespace Bralerio.AppServices.Exception
{
	/// <summary>
	/// One error: its kind, where it came from (a control or master name) and its message.
	/// </summary>
	public class Error
	{
		private readonly ErrorTypes errorType;
		private readonly string errorSource;
		private readonly string errorMessage;

		/// <summary>
		/// Creates an error. The severity and number are taken as the callers give them; nothing
		/// reads them back.
		/// </summary>
		public Error(ErrorTypes type, SeverityTypes severity, int number, string source, string message)
		{
			errorType = type;
			errorSource = source ?? "";
			errorMessage = message ?? "";
		}

		/// <summary>
		/// The kind of the error.
		/// </summary>
		public ErrorTypes ErrorType
		{
			get
			{
				return errorType;
			}
		}

		/// <summary>
		/// Where the error came from, e.g. a control name or "Agency".
		/// </summary>
		public string ErrorSource
		{
			get
			{
				return errorSource;
			}
		}

		/// <summary>
		/// The text shown to the user.
		/// </summary>
		public string ErrorMessage
		{
			get
			{
				return errorMessage;
			}
		}
	}
}
