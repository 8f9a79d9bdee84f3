/*
 * Drives the Agency screen through a Screen test harness and checks both what the form shows and
 * what lands in the Agency table, read back with raw SQL. Each test opens a screen, presses
 * toolbar buttons by caption and sets controls found by name. It then asserts field errors,
 * message box texts, the form's Mode and row counts. FillValidAgency supplies fields that pass
 * validation, which tests then spoil or extend; InsertAgency seeds rows directly, and the delete
 * tests do that before Show so the form loads them.
 */
using System;
using System.Windows.Forms;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Bralerio.Windows.Forms.VMGold.BaseForm;
using Bralerio.Windows.Forms.VMGold.MI;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace VMGold.MI.Tests
{
	public class AgencyTests
	{
		/// <summary>
		/// Sets every field the empty-save test reports as required except the login name, which
		/// passes here because no password is entered. Combo values are lookup IDs, and the renewal
		/// date lies after the agent-since date, so the date-order rule holds.
		/// </summary>
		private static void FillValidAgency(Screen screen)
		{
			screen.Get<UltraComboEx>("ucboInsurer").Value = 2;
			screen.Get<TextBox>("utxtInitial").Text = "SA";
			screen.Get<TextBox>("utxtAgencyCode").Text = "AG001";
			screen.Get<TextBox>("utxtAgencyName").Text = "Sunrise Agencies";
			screen.Get<TextBox>("utxtAgencyShortName").Text = "Sunrise";
			screen.Get<UltraComboEx>("ucboBranch").Value = 2;
			screen.Get<UltraDateTimeEditor>("udtAgenSinc").Value = new DateTime(2020, 4, 1);
			screen.Get<UltraDateTimeEditor>("udteRenewalDate").Value = new DateTime(2027, 3, 31);
			screen.Get<TextBox>("utxtLiceNumb").Text = "LIC-778";
		}

		/// <summary>
		/// Writes a complete Agency row straight to the table, bypassing the form. Only the name
		/// varies, used for both name and short name, and it is pasted into the SQL text, so it
		/// must hold no quote.
		/// </summary>
		private static void InsertAgency(string name)
		{
			Screen.Sql("INSERT INTO Agency (InsuID, AgenInit, AgenCode, AgenName, AgenShorName, BranID, LiceNumb, AgenSinc, LiceReneDate, City)"
				+ " VALUES (1, 'AA', 'C1', '" + name + "', '" + name + "', 1, 'L1', '2020-01-01', '2027-01-01', 'Thane')");
		}

		[Fact]
		public void AddFillsTheDefaultAddressAndSaveStoresTheAgencyAndShowsIt()
		{
			using (Screen screen = new Screen("Agency").Show())
			{
				// Add pre-fills the address with defaults, checked here before any field is set.
				screen.Press("Add");
				Assert.Equal("Pune", screen.Get<TextBox>("utxtCity").Text);
				Assert.Equal("India", screen.Get<UltraComboEx>("ucboCountry").Text);
				Assert.Equal("Gujarat", screen.Get<UltraComboEx>("ucboState").Text);
				FillValidAgency(screen);
				screen.Get<TextBox>("utxtLine1").Text = "12 Marine Drive";
				// Overrides the default state so that the reloaded text shows the stored StatID
				// mapped back to a name.
				screen.Get<UltraComboEx>("ucboState").Value = 1;
				screen.Get<UltraComboEx>("ucboLocation").Value = 2;
				screen.Press("Save");
				Assert.Empty(screen.Boxes);
				Assert.Equal(Mode.View, screen.Form.Mode);
				// The stored row must hold the typed values, the default city, the chosen lookup
				// IDs and a ModiBy of 7, with dates in year-month-day form.
				Assert.Equal("2|SA|AG001|Sunrise Agencies|Sunrise|2|LIC-778|2020-04-01|2027-03-31|12 Marine Drive|Pune|1|1|2|7",
					Screen.Sql("SELECT concat_ws('|', InsuID, AgenInit, AgenCode, AgenName, AgenShorName, BranID, LiceNumb, AgenSinc,"
						+ " LiceReneDate, Addr1, City, CounID, StatID, SubAreaID, ModiBy) FROM Agency"));
				// After saving, the form reloads the record, so combo texts resolve from the
				// stored IDs: insurer 2 and branch 2 show the names seeded for them.
				Assert.Equal("Banyan Mutual Life", screen.Get<UltraComboEx>("ucboInsurer").Text);
				Assert.Equal("Andheri", screen.Get<UltraComboEx>("ucboBranch").Text);
				Assert.Equal(new DateTime(2027, 3, 31), screen.Get<UltraDateTimeEditor>("udteRenewalDate").Value);
				Assert.Equal("Maharashtra", screen.Get<UltraComboEx>("ucboState").Text);
				Assert.Equal("Dadar", screen.Get<UltraComboEx>("ucboLocation").Text);
			}
		}

		[Fact]
		public void SaveOfAnEmptyAgencyPutsEachMessageOnItsFieldAndStoresNothing()
		{
			using (Screen screen = new Screen("Agency").Show())
			{
				screen.Press("Add");
				// A password with no login name is what raises the login-name message below;
				// without a password that field gets no message, as the next test shows.
				screen.Get<TextBox>("utxtPassword").Text = "secret";
				// One Save reports every failing field at once rather than stopping at the first,
				// and shows no message box.
				screen.Press("Save");
				Assert.Equal("Select valid Insurer.", screen.Error("ucboInsurer"));
				Assert.Equal("Please enter valid Initial.", screen.Error("utxtInitial"));
				Assert.Equal("Please enter Agency Code.", screen.Error("utxtAgencyCode"));
				Assert.Equal("Please enter Agency Short Name.", screen.Error("utxtAgencyShortName"));
				Assert.Equal("Please enter Agency Name.", screen.Error("utxtAgencyName"));
				Assert.Equal("Please select Branch.", screen.Error("ucboBranch"));
				Assert.Equal("Please enter a valid Agent Since Date.", screen.Error("udtAgenSinc"));
				Assert.Equal("Please enter a valid Agency Renewal Date.", screen.Error("udteRenewalDate"));
				Assert.Equal("Please enter Licence No.", screen.Error("utxtLiceNumb"));
				Assert.Equal("Please enter a valid Login Name.", screen.Error("utxtLoginName"));
				Assert.Empty(screen.Boxes);
				Assert.Equal(Mode.Add, screen.Form.Mode);
				Assert.Equal(0L, Screen.Sql("SELECT COUNT(*) FROM Agency"));
			}
		}

		[Fact]
		public void AStarInitialAndARenewalNotAfterAgentSinceAreRefusedUntilPutRight()
		{
			using (Screen screen = new Screen("Agency").Show())
			{
				screen.Press("Add");
				FillValidAgency(screen);
				// Two rules fail together: an initial starting with a star, and a renewal date
				// equal to the agent-since date, which counts as not after it.
				screen.Get<TextBox>("utxtInitial").Text = "*";
				screen.Get<UltraDateTimeEditor>("udteRenewalDate").Value = new DateTime(2020, 4, 1);
				screen.Press("Save");
				Assert.Equal("Agent Initials begining with '*' are not allowed !\nPlease enter some other Agent Initials.", screen.Error("utxtInitial"));
				Assert.Equal("Agency Renewal Date should be greater than Agent Since Date.", screen.Error("udteRenewalDate"));
				// The date message lands on the renewal field only; the agent-since field and the
				// login name stay clear.
				Assert.Equal("", screen.Error("udtAgenSinc"));
				Assert.Equal("", screen.Error("utxtLoginName"));
				Assert.Equal(Mode.Add, screen.Form.Mode);
				Assert.Equal(0L, Screen.Sql("SELECT COUNT(*) FROM Agency"));

				screen.Get<TextBox>("utxtInitial").Text = "SA";
				// Moving the renewal one day past agent-since is enough; the same Save clears both
				// messages and stores the row.
				screen.Get<UltraDateTimeEditor>("udteRenewalDate").Value = new DateTime(2020, 4, 2);
				screen.Press("Save");
				Assert.Equal("", screen.Error("utxtInitial"));
				Assert.Equal("", screen.Error("udteRenewalDate"));
				Assert.Equal(Mode.View, screen.Form.Mode);
				Assert.Equal(1L, Screen.Sql("SELECT COUNT(*) FROM Agency WHERE LiceReneDate = '2020-04-02'"));
			}
		}

		[Fact]
		public void LeavingTheNameFillsAnEmptyShortNameCutToItsLength()
		{
			using (Screen screen = new Screen("Agency").Show())
			{
				screen.Press("Add");
				TextBox name = screen.Get<TextBox>("utxtAgencyName");
				TextBox shortName = screen.Get<TextBox>("utxtAgencyShortName");
				// This name has 25 characters; on leaving, the empty short name gets its first 15,
				// as the assert expects.
				name.Text = "Sunrise Insurance Brokers";
				screen.Raise("utxtAgencyName", "Leave");
				Assert.Equal("Sunrise Insuran", shortName.Text);
				// A short name that is already filled is kept when the name changes and is left
				// again.
				name.Text = "Harbour Agencies";
				screen.Raise("utxtAgencyName", "Leave");
				Assert.Equal("Sunrise Insuran", shortName.Text);
				// Clearing the short name lets the copy happen again; a 7-character name fits and
				// is copied whole.
				shortName.Text = "";
				name.Text = "Kestrel";
				screen.Raise("utxtAgencyName", "Leave");
				Assert.Equal("Kestrel", shortName.Text);
			}
		}

		[Fact]
		public void DeleteAsksAndRemovesTheAgencyOnlyOnYes()
		{
			using (Screen screen = new Screen("Agency"))
			{
				// Rows go in before Show so the form loads them; it opens on the first one, which
				// the confirmation text names.
				InsertAgency("Alpha Agencies");
				InsertAgency("Beta Agencies");
				screen.Show();
				// No answer is queued, so the confirmation is not taken as yes: the box text is
				// recorded and both rows remain.
				screen.Press("Delete");
				Assert.Equal(new[] { "Are you sure you want to delete Alpha Agencies Agency ?" }, screen.Boxes);
				Assert.Equal(2L, Screen.Sql("SELECT COUNT(*) FROM Agency"));
				// With Yes queued, the next press deletes the shown record and the form moves on
				// to the remaining one.
				screen.Answers.Enqueue(DialogResult.Yes);
				screen.Press("Delete");
				Assert.Equal("Beta Agencies", Screen.Sql("SELECT string_agg(AgenName, ',') FROM Agency"));
				Assert.Equal("Beta Agencies", screen.Get<TextBox>("utxtAgencyName").Text);
				Assert.Equal(Mode.View, screen.Form.Mode);
			}
		}

		[Fact]
		public void AnAgencyWithPoliciesIsKeptAndTheUserToldToDeleteThePoliciesFirst()
		{
			using (Screen screen = new Screen("Agency"))
			{
				InsertAgency("Alpha");
				// Links a policy to the only agency so that its delete must be refused.
				Screen.Sql("INSERT INTO Policy (AgenID) SELECT AgenID FROM Agency");
				screen.Show();
				screen.Answers.Enqueue(DialogResult.Yes);
				screen.Press("Delete");
				// Two boxes are shown: the confirmation answered yes, then the refusal naming the
				// agency. The row stays, and the form remains on it in View mode.
				Assert.Equal(2, screen.Boxes.Count);
				Assert.Equal(" Agency Alpha has Policies.\n Delete Policies related to this Agency first.", screen.Boxes[1]);
				Assert.Equal(1L, Screen.Sql("SELECT COUNT(*) FROM Agency"));
				Assert.Equal("Alpha", screen.Get<TextBox>("utxtAgencyName").Text);
				Assert.Equal(Mode.View, screen.Form.Mode);
			}
		}

		[Fact]
		public void APermissionOfZeroDisablesItsAction()
		{
			using (Screen screen = new Screen("Agency"))
			{
				InsertAgency("Alpha");
				Agency form = (Agency)screen.Form;
				// Permissions are strings; "0" disables the matching button and "1" leaves it
				// enabled. They are set on the form before Show, and the asserts read the buttons
				// after it opens.
				form.Add = "0";
				form.Edit = "1";
				form.Delete = "0";
				screen.Show();
				Assert.False(screen.Button("Add").Enabled);
				Assert.True(screen.Button("Edit").Enabled);
				Assert.False(screen.Button("Delete").Enabled);
			}
		}
	}
}
