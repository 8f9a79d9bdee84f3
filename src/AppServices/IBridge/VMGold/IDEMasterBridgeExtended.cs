using System.Data;

namespace Bralerio.AppServices.IBridge.VMGold
{
	/// <summary>
	/// Reads and writes a data-entry master.
	/// </summary>
	public interface IDEMasterBridgeExtended : IDEMasterBridge
	{
		/// <summary>
		/// Inserts the row when its key is DBNull, writing the new key back into it; otherwise
		/// updates the stored row. Returns true when saved.
		/// </summary>
		bool SaveMaster(DataRow row);

		/// <summary>
		/// Deletes the row stored under that key. Returns true when deleted.
		/// </summary>
		bool DeleteMaster(int primaryKeyValue);
	}
}
