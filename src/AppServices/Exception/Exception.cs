using System.Collections.Generic;

namespace Bralerio.AppServices.Exception
{
	/// <summary>
	/// The program's own exception: either a set of errors (validation, rules of the data layer)
	/// or a message wrapping another exception.
	/// </summary>
	public class Exception : System.Exception
	{
		private readonly ErrorCollection errors;

		/// <summary>
		/// Creates an exception carrying the errors; its message is their messages, one a line.
		/// </summary>
		public Exception(ErrorCollection errors)
			: base(JoinMessages(errors))
		{
			this.errors = errors ?? new ErrorCollection();
		}

		/// <summary>
		/// Creates an exception with a message and the exception that caused it. It carries no
		/// errors.
		/// </summary>
		public Exception(string message, System.Exception inner)
			: base(message, inner)
		{
			errors = new ErrorCollection();
		}

		/// <summary>
		/// The errors carried; empty, never null, when the exception was made from a message.
		/// </summary>
		public ErrorCollection Errors
		{
			get
			{
				return errors;
			}
		}

		private static string JoinMessages(ErrorCollection errors)
		{
			List<string> messages = new List<string>();
			if (errors != null)
			{
				foreach (Error error in errors)
				{
					messages.Add(error.ErrorMessage);
				}
			}
			return string.Join("\n", messages);
		}
	}
}
