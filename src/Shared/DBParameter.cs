namespace Bralerio.Shared
{
	/// <summary>
	/// A named value handed to SQL as a parameter (@Name in the text).
	/// </summary>
	public class DBParameter
	{
		private readonly string name;
		private readonly object value;

		/// <summary>
		/// Creates a parameter; the name is given without the leading @.
		/// </summary>
		public DBParameter(string name, object value)
		{
			this.name = name;
			this.value = value;
		}

		/// <summary>
		/// The parameter's name, without the leading @.
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}
		}

		/// <summary>
		/// The parameter's value; null and DBNull both mean SQL NULL.
		/// </summary>
		public object Value
		{
			get
			{
				return value;
			}
		}
	}
}
