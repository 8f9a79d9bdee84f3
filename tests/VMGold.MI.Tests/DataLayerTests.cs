/*
 * Calls the MI data bridges directly, through the factories the screens use, and checks lookups,
 * saving and reading master rows, key lists, and the delete and NAV rules against the database.
 * xUnit builds a new instance for each test, so the constructor's reset gives every test a fresh
 * database. Bridge returns the extended master bridge for one master type, Parameter wraps a
 * single named value, and NewNAV builds a NAV row ready to save.
 */
using System;
using System.Data;
using Bralerio.AppServices.BridgeFactory.VMGold.MI;
using Bralerio.AppServices.Exception;
using Bralerio.AppServices.IBridge.VMGold;
using Bralerio.Shared;
using Bralerio.Shared.VMGold;
using Bralerio.Shared.VMGold.MI;
using Xunit;

namespace VMGold.MI.Tests
{
	/// <summary>
	/// The bridges, reached through their factories as the screens reach them, on a reset database.
	/// </summary>
	public class DataLayerTests
	{
		public DataLayerTests()
		{
			Screen.ResetDatabase();
		}

		private static IDEMasterBridgeExtended Bridge(MIDEMaster master)
		{
			return MIDEMasterBridgeFactory.GetDEMasterBridgeExtended(Screen.Library, master);
		}

		/// <summary>
		/// The lookups below take their filter as a parameter collection; this builds one holding a
		/// single name and value.
		/// </summary>
		private static DBParameters Parameter(string name, object value)
		{
			DBParameters parameters = new DBParameters();
			parameters.Add(new DBParameter(name, value));
			return parameters;
		}

		/// <summary>
		/// Starts from the bridge's blank row so that the columns the bridge expects are present.
		/// It then sets insurer 9 and the given fund, date, value and calendar flag.
		/// </summary>
		private static DataRow NewNAV(int fundID, DateTime date, decimal nav, bool isNavCalendar)
		{
			DataRow row = Bridge(MIDEMaster.NAV).GetMasterRow();
			row["InsuID"] = 9;
			row["FundID"] = fundID;
			row["NAVDate"] = date;
			row["NAV"] = nav;
			row["IsNavCalendar"] = isNavCalendar;
			return row;
		}

		[Fact]
		public void LookupsReturnTheSeededRowsWithTheColumnsTheScreensIndex()
		{
			Bralerio.AppServices.IBridge.VMGold.MI.ILookUpBridge mi = new LookUpBridgeFactory().GetLookUpBridge(Screen.Library);
			Bralerio.AppServices.IBridge.VMGold.ILookUpBridge common =
				new Bralerio.AppServices.BridgeFactory.VMGold.LookUpBridgeFactory(Screen.Library).GetLookUpBridge();

			DataTable insurers = mi.LookUpData(MILookUpType.Insurer);
			// Insurer 9 must be in the list with its Select flag false and a text short name.
			Assert.Contains(insurers.Select("LookUpID = 9"), row => row["Select"].Equals(false) && row["InsuShorName"] is string);
			// Every insurer row has a non-blank website in the name lookup, so the two counts
			// match.
			Assert.Equal(insurers.Rows.Count, mi.LookUpData(MILookUpType.InsurerName).Select("WebSite <> ''").Length);
			Assert.Equal(3, mi.LookUpData(MILookUpType.FundCategory).Select("LookUpDescription <> ''").Length);
			Assert.Equal(3, common.LookUpData(LookUpType.BranchMaster).Select("BranID > 0 AND BranName <> ''").Length);
			Assert.Single(common.LookUpData(LookUpType.Country).Select("LookUpID = 1 AND LookUpDescription = 'India'"));
			Assert.Single(common.LookUpData(LookUpType.State).Select("LookUpID = 1 AND LookUpDescription = 'Maharashtra'"));
			Assert.Equal(3, common.LookUpData(LookUpType.Location).Select("SubAreaID > 0 AND SubAreaName <> ''").Length);
		}

		[Fact]
		public void AgencyAndFundLookupsFollowTheirInsurer()
		{
			Screen.Sql("INSERT INTO Agency (InsuID, AgenName, IsDefault) VALUES (1, 'North', true), (2, 'South', false);"
				+ "INSERT INTO FundMaster (InsuID, FundName) VALUES (9, 'Growth'), (1, 'Income')");
			Bralerio.AppServices.IBridge.VMGold.MI.ILookUpBridge mi = new LookUpBridgeFactory().GetLookUpBridge(Screen.Library);

			// An empty insurer filter yields two rows for the two agencies, while insurer 2 yields
			// South as its single non-default, unselected row.
			Assert.Equal(2, mi.LookUpData(MILookUpType.Agency, Parameter("Insurer", "")).Rows.Count);
			DataTable agencies = mi.LookUpData(MILookUpType.Agency, Parameter("Insurer", "2"));
			Assert.Equal("South", Assert.Single(agencies.Select("IsDefault = false AND [Select] = false"))["AgenName"]);
			// The fund lookup takes the insurer as a number under a different parameter name and
			// returns only that insurer's fund.
			DataTable funds = mi.LookUpData(MILookUpType.InsurerWiseFund, Parameter("InsurerID", 9));
			Assert.Equal("Growth", Assert.Single(funds.Select("[Select] = false"))["LookupDescription"]);
		}

		[Fact]
		public void ASavedRowReadsBackByItsNewKeyAndAnUpdateIsStored()
		{
			IDEMasterBridgeExtended bridge = Bridge(MIDEMaster.DEFundMaster);
			DataRow row = bridge.GetMasterRow();
			// A new row's key is empty until SaveMaster fills it; the test then reads the row back
			// by that key.
			Assert.Equal(DBNull.Value, row["FundID"]);
			row["InsuID"] = 9;
			row["FundName"] = "Growth Fund";
			row["FundCate"] = 2;
			row["InceDate"] = new DateTime(2020, 4, 1);
			Assert.True(bridge.SaveMaster(row));

			DataRow stored = bridge.GetMasterRow(row["FundID"]);
			Assert.Equal("Growth Fund", stored["FundName"]);
			Assert.Equal(new DateTime(2020, 4, 1), stored["InceDate"]);
			// A column left unset comes back as DBNull.
			Assert.Equal(DBNull.Value, stored["VMProFundID"]);

			stored["FundName"] = "Growth Fund II";
			// Saving a row that was read back updates it in place: the name changes and the key
			// list still holds one row.
			bridge.SaveMaster(stored);
			Assert.Equal("Growth Fund II", bridge.GetMasterRow(row["FundID"])["FundName"]);
			Assert.Equal(1, bridge.GetMasterKeyData("").Rows.Count);
		}

		[Fact]
		public void KeysFollowTheSortColumnAndAColumnOfNoOtherTableIsRefused()
		{
			Screen.Sql("INSERT INTO Rider (RideName) VALUES ('Waiver'), ('Accident')");
			IDEMasterBridgeExtended bridge = Bridge(MIDEMaster.Rider);

			DataTable byKey = bridge.GetMasterKeyData("");
			DataTable byName = bridge.GetMasterKeyData("RideName");
			// An empty sort column orders by key, which here follows insert order, so Waiver comes
			// first; sorting by RideName puts Accident first.
			Assert.Equal("Waiver", bridge.GetMasterRow(byKey.Rows[0][0])["RideName"]);
			Assert.Equal("Accident", bridge.GetMasterRow(byName.Rows[0][0])["RideName"]);
			// A sort argument that is not a bare column name is refused with ArgumentException.
			Assert.Throws<ArgumentException>(() => bridge.GetMasterKeyData("RideName; DROP TABLE Rider"));
		}

		[Fact]
		public void AnAgencyWithPoliciesIsRefusedWithAnIsEnteredErrorFromAgency()
		{
			Screen.Sql("INSERT INTO Agency (AgenID, AgenName) VALUES (5, 'North'), (6, 'South'); INSERT INTO Policy (AgenID) VALUES (5)");
			IDEMasterBridgeExtended bridge = Bridge(MIDEMaster.Agency);

			// An agency with a policy is refused by a thrown exception carrying one IsEntered
			// error whose source is Agency. An agency without policies deletes and returns true.
			Bralerio.AppServices.Exception.Exception refused =
				Assert.Throws<Bralerio.AppServices.Exception.Exception>(() => bridge.DeleteMaster(5));
			Assert.Equal("Agency", Assert.Single(refused.Errors.Filter(ErrorTypes.IsEntered)).ErrorSource);
			Assert.True(bridge.DeleteMaster(6));
			Assert.Equal("5", Screen.Sql("SELECT string_agg(AgenID::text, ',') FROM Agency"));
		}

		[Fact]
		public void ACommissionBillWithAReceiptIsKept()
		{
			Screen.Sql("INSERT INTO CommissionBill (CommBillID, BillCode) VALUES (3, 'B3'), (4, 'B4'); INSERT INTO CommissionReceipt (CommBillID) VALUES (3)");
			IDEMasterBridgeExtended bridge = Bridge(MIDEMaster.CommissionBill);

			// A bill with a receipt is refused differently from an agency: DeleteMaster returns
			// false rather than throwing.
			Assert.False(bridge.DeleteMaster(3));
			Assert.True(bridge.DeleteMaster(4));
			Assert.Equal("B3", Screen.Sql("SELECT string_agg(BillCode, ',') FROM CommissionBill"));
		}

		[Fact]
		public void ACalendarNAVReplacesTheStoredOneOfItsFundAndDateElseIsAdded()
		{
			IDEMasterBridgeExtended bridge = Bridge(MIDEMaster.NAV);
			DateTime day = new DateTime(2026, 12, 1);
			bridge.SaveMaster(NewNAV(1, day, 10m, false));

			DataRow calendar = NewNAV(1, day, 11.5m, true);
			// Same fund and date as the stored row: the calendar save overwrites that row and
			// keeps the count at one. It also leaves that row's NAVID in the saved DataRow.
			bridge.SaveMaster(calendar);
			Assert.Equal(1L, Screen.Sql("SELECT COUNT(*) FROM NAV"));
			Assert.Equal(11.5m, Screen.Sql("SELECT NAV FROM NAV WHERE NAVID = " + calendar["NAVID"]));

			// A calendar NAV for another date, a calendar NAV for another fund, and a non-calendar
			// NAV on a taken fund and date each add a row: 1 + 3 = 4.
			bridge.SaveMaster(NewNAV(1, day.AddDays(1), 12m, true));
			bridge.SaveMaster(NewNAV(2, day, 13m, true));
			bridge.SaveMaster(NewNAV(1, day, 14m, false));
			Assert.Equal(4L, Screen.Sql("SELECT COUNT(*) FROM NAV"));
		}
	}
}
