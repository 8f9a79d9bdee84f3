using System.Collections.Generic;

namespace Bralerio.AppServices.Exception
{
	/// <summary>
	/// A list of errors gathered before they are thrown together.
	/// </summary>
	public class ErrorCollection : List<Error>
	{
		/// <summary>
		/// Returns the errors of the given kind, in their order.
		/// </summary>
		public ErrorCollection Filter(ErrorTypes type)
		{
			ErrorCollection filtered = new ErrorCollection();
			foreach (Error error in this)
			{
				if (error.ErrorType == type)
				{
					filtered.Add(error);
				}
			}
			return filtered;
		}
	}
}
