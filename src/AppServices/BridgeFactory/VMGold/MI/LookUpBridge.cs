using System.Data;
using Bralerio.AppServices.IBridge.VMGold.MI;
using Bralerio.Shared;
using Bralerio.Shared.VMGold.MI;

namespace Bralerio.AppServices.BridgeFactory.VMGold.MI
{
	/// <summary>
	/// Reads the MI lookups: insurers, agencies, an insurer's funds and fund categories.
	/// </summary>
	internal class LookUpBridge : ILookUpBridge
	{
		private readonly DBLibrary dataLibrary;

		public LookUpBridge(DBLibrary dataLibrary)
		{
			this.dataLibrary = dataLibrary;
		}

		/// <summary>
		/// The rows of a lookup that takes no parameters.
		/// </summary>
		public DataTable LookUpData(MILookUpType type)
		{
			return LookUpData(type, null);
		}

		/// <summary>
		/// The rows of a lookup. Agency reads "Insurer" (empty: every insurer, else the
		/// insurer's ID as text); InsurerWiseFund reads "InsurerID".
		/// </summary>
		public DataTable LookUpData(MILookUpType type, DBParameters parameters)
		{
			string sql;
			switch (type)
			{
				case MILookUpType.Agency:
					sql = "SELECT AgenID AS \"LookUpID\", AgenName AS \"LookUpDescription\", false AS \"Select\", "
						+ "AgenName AS \"AgenName\", IsDefault AS \"IsDefault\" FROM Agency "
						+ "WHERE @Insurer = '' OR CAST(InsuID AS text) = @Insurer ORDER BY AgenName, AgenID";
					break;
				case MILookUpType.InsurerWiseFund:
					sql = "SELECT FundID AS \"LookUpID\", FundName AS \"LookupDescription\", false AS \"Select\" "
						+ "FROM FundMaster WHERE InsuID = @InsurerID ORDER BY FundName, FundID";
					break;
				case MILookUpType.FundCategory:
					sql = "SELECT FundCateID AS \"LookUpID\", FundCateName AS \"LookUpDescription\", false AS \"Select\" "
						+ "FROM FundCategory ORDER BY FundCateName, FundCateID";
					break;
				default:
					// Insurer and InsurerName
					sql = "SELECT InsuID AS \"LookUpID\", InsuName AS \"LookUpDescription\", false AS \"Select\", "
						+ "InsuShorName AS \"InsuShorName\", WebSite AS \"WebSite\" FROM Insurer ORDER BY InsuName, InsuID";
					break;
			}
			return dataLibrary.GetDataTable(sql, parameters);
		}
	}
}
