using System;
using System.Collections.Generic;
using System.Data;
using Bralerio.AppServices.Exception;
using Bralerio.AppServices.IBridge.VMGold;
using Bralerio.Shared;
using Bralerio.Shared.VMGold.MI;

namespace Bralerio.AppServices.BridgeFactory.VMGold.MI
{
	/// <summary>
	/// Reads and writes one MI master table with a serial key. The few rules particular to a
	/// master (Agency and CommissionBill deletes, calendar NAVs) are kept here by name.
	/// </summary>
	internal class DEMasterBridge : IDEMasterBridgeExtended
	{
		private readonly DBLibrary dataLibrary;
		private readonly MIDEMaster master;
		private readonly string tableName;
		private readonly string keyColumn;

		/// <summary>
		/// Creates the bridge of a master stored in that table under that key column.
		/// </summary>
		public DEMasterBridge(DBLibrary dataLibrary, MIDEMaster master, string tableName, string keyColumn)
		{
			this.dataLibrary = dataLibrary;
			this.master = master;
			this.tableName = tableName;
			this.keyColumn = keyColumn;
		}

		/// <summary>
		/// The keys, as the only column, ordered by the sort column and then the key. The sort
		/// column must be one of the table's columns.
		/// </summary>
		public DataTable GetMasterKeyData(string sortColumn)
		{
			string orderBy = keyColumn;
			if (!string.IsNullOrEmpty(sortColumn))
			{
				if (!GetMasterRow().Table.Columns.Contains(sortColumn))
				{
					throw new ArgumentException(sortColumn + " is not a column of " + tableName + ".");
				}
				orderBy = sortColumn + ", " + keyColumn;
			}
			return dataLibrary.GetDataTable("SELECT " + keyColumn + " FROM " + tableName + " ORDER BY " + orderBy, null);
		}

		/// <summary>
		/// A new row of an empty table with the master's columns; every value DBNull.
		/// </summary>
		public DataRow GetMasterRow()
		{
			return dataLibrary.GetDataTable("SELECT * FROM " + tableName + " WHERE false", null).NewRow();
		}

		/// <summary>
		/// The stored row with that key.
		/// </summary>
		public DataRow GetMasterRow(object primaryKeyValue)
		{
			return dataLibrary.GetDataTable("SELECT * FROM " + tableName + " WHERE " + keyColumn + " = @Key",
				KeyParameter(primaryKeyValue)).Rows[0];
		}

		/// <summary>
		/// Inserts the row when its key is DBNull and writes the new key into it; else updates
		/// the stored row. A calendar NAV replaces the one stored for its insurer, fund and date.
		/// </summary>
		public bool SaveMaster(DataRow row)
		{
			if (master == MIDEMaster.NAV && Convert.ToBoolean(DBLibrary.IsNull(row["IsNavCalendar"], typeof(bool))))
			{
				DBParameters navParameters = new DBParameters();
				navParameters.Add(new DBParameter("InsuID", row["InsuID"]));
				navParameters.Add(new DBParameter("FundID", row["FundID"]));
				navParameters.Add(new DBParameter("NAVDate", row["NAVDate"]));
				row[keyColumn] = dataLibrary.ExecuteScalar("SELECT NAVID FROM NAV WHERE InsuID = @InsuID AND FundID = @FundID"
					+ " AND NAVDate = CAST(@NAVDate AS date) ORDER BY NAVID LIMIT 1", navParameters) ?? DBNull.Value;
			}

			List<string> columns = new List<string>();
			DBParameters parameters = new DBParameters();
			foreach (DataColumn column in row.Table.Columns)
			{
				if (string.Compare(column.ColumnName, keyColumn, true) != 0)
				{
					columns.Add(column.ColumnName);
					parameters.Add(new DBParameter(column.ColumnName, row[column]));
				}
			}
			if (row[keyColumn] == DBNull.Value)
			{
				row[keyColumn] = dataLibrary.ExecuteScalar("INSERT INTO " + tableName + " (" + string.Join(", ", columns)
					+ ") VALUES (@" + string.Join(", @", columns) + ") RETURNING " + keyColumn, parameters);
			}
			else
			{
				parameters.Add(new DBParameter("Key", row[keyColumn]));
				dataLibrary.ExecuteNonQuery("UPDATE " + tableName + " SET " + string.Join(", ", columns.ConvertAll(c => c + " = @" + c))
					+ " WHERE " + keyColumn + " = @Key", parameters);
			}
			return true;
		}

		/// <summary>
		/// Deletes the row with that key. An agency with policies is refused with an exception
		/// (an IsEntered error from "Agency"); a commission bill with a receipt is kept and false
		/// returned.
		/// </summary>
		public bool DeleteMaster(int primaryKeyValue)
		{
			if (master == MIDEMaster.Agency && IsReferenced("Policy", primaryKeyValue))
			{
				ErrorCollection errors = new ErrorCollection();
				errors.Add(new Error(ErrorTypes.IsEntered, SeverityTypes.Critical, 0, "Agency", "The agency has policies."));
				throw new Bralerio.AppServices.Exception.Exception(errors);
			}
			if (master == MIDEMaster.CommissionBill && IsReferenced("CommissionReceipt", primaryKeyValue))
			{
				return false;
			}
			dataLibrary.ExecuteNonQuery("DELETE FROM " + tableName + " WHERE " + keyColumn + " = @Key", KeyParameter(primaryKeyValue));
			return true;
		}

		/// <summary>
		/// Whether a row of the other table refers to the key under the key's column name.
		/// </summary>
		private bool IsReferenced(string otherTable, int key)
		{
			return Convert.ToInt64(dataLibrary.ExecuteScalar("SELECT COUNT(*) FROM " + otherTable + " WHERE "
				+ keyColumn + " = @Key", KeyParameter(key))) > 0;
		}

		private static DBParameters KeyParameter(object key)
		{
			DBParameters parameters = new DBParameters();
			parameters.Add(new DBParameter("Key", key));
			return parameters;
		}
	}
}
