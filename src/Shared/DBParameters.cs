using System.Collections.Generic;

namespace Bralerio.Shared
{
	/// <summary>
	/// The parameters of one SQL statement.
	/// </summary>
	public class DBParameters : List<DBParameter>
	{
	}
}
