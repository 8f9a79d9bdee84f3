using System.Data;

namespace Bralerio.AppServices.IBridge.VMGold
{
	/// <summary>
	/// Reads a data-entry master: its keys and its rows.
	/// </summary>
	public interface IDEMasterBridge
	{
		/// <summary>
		/// The master's keys, the key as the first column, ordered by the sort column or, when
		/// it is null or empty, by the key.
		/// </summary>
		DataTable GetMasterKeyData(string sortColumn);

		/// <summary>
		/// A new, empty row with the master's columns, its key DBNull: the row of an Add.
		/// </summary>
		DataRow GetMasterRow();

		/// <summary>
		/// The row stored under that key.
		/// </summary>
		DataRow GetMasterRow(object primaryKeyValue);
	}
}
