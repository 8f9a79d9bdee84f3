using System.Data;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
	/// <summary>
	/// A table to fill a combo from, with the columns to show and to take the value from.
	/// </summary>
	public class ListSource
	{
		private string displayMember;
		private string valueMember;
		private DataTable table;

		public ListSource(string displayMember, string valueMember, DataTable table)
		{
			this.displayMember = displayMember;
			this.valueMember = valueMember;
			this.table = table;
		}

		public string DisplayMember
		{
			get
			{
				return displayMember;
			}
		}

		public string ValueMember
		{
			get
			{
				return valueMember;
			}
		}

		public DataTable Table
		{
			get
			{
				return table;
			}
		}
	}
}
