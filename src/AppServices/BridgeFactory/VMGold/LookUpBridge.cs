using System;
using System.Data;
using Bralerio.AppServices.IBridge.VMGold;
using Bralerio.Shared;
using Bralerio.Shared.VMGold;

namespace Bralerio.AppServices.BridgeFactory.VMGold
{
	/// <summary>
	/// Reads the common lookups from the Branch, Country, State and SubArea tables.
	/// </summary>
	internal class LookUpBridge : ILookUpBridge
	{
		private readonly DBLibrary dataLibrary;

		public LookUpBridge(DBLibrary dataLibrary)
		{
			this.dataLibrary = dataLibrary;
		}

		/// <summary>
		/// Branches: BranID, BranName. Countries and states: LookUpID, LookUpDescription.
		/// Locations: SubAreaID, SubAreaName. Each ordered by name.
		/// </summary>
		public DataTable LookUpData(LookUpType type)
		{
			string sql;
			switch (type)
			{
				case LookUpType.BranchMaster:
					sql = "SELECT BranID AS \"BranID\", BranName AS \"BranName\" FROM Branch ORDER BY BranName, BranID";
					break;
				case LookUpType.Country:
					sql = "SELECT CounID AS \"LookUpID\", CounName AS \"LookUpDescription\" FROM Country ORDER BY CounName, CounID";
					break;
				case LookUpType.State:
					sql = "SELECT StatID AS \"LookUpID\", StatName AS \"LookUpDescription\" FROM State ORDER BY StatName, StatID";
					break;
				case LookUpType.Location:
					sql = "SELECT SubAreaID AS \"SubAreaID\", SubAreaName AS \"SubAreaName\" FROM SubArea ORDER BY SubAreaName, SubAreaID";
					break;
				default:
					throw new ArgumentOutOfRangeException("type", type, "No such lookup.");
			}
			return dataLibrary.GetDataTable(sql, null);
		}
	}
}
