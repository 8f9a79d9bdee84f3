/*
 * Drives the NAV entry screen in two ways. One is as an ordinary master form. The other is
 * calendar mode, opened with insurer, fund ID, date and NAV as strings, where only the NAV can be
 * edited and Ok or Cancel closes the form. Helpers seed funds and NAV rows with raw SQL and return
 * the generated IDs, Count counts NAV rows matching a WHERE clause, and Click presses a button
 * outside the toolbar.
 */
using System;
using System.Windows.Forms;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Bralerio.Windows.Forms.VMGold.BaseForm;
using Bralerio.Windows.Forms.VMGold.MI;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace VMGold.MI.Tests
{
	public class NAVEntryTests
	{
		private static int Fund(int insurer, string name)
		{
			// Returns the new FundID; the calendar-mode tests expect funds to get IDs 1 and 2 in
			// insert order.
			return Convert.ToInt32(Screen.Sql("INSERT INTO FundMaster (InsuID, FundName, FundShorName) VALUES ("
				+ insurer + ", '" + name + "', 'F') RETURNING FundID"));
		}

		private static int StoredNAV(int insurer, int fund, string date, string nav)
		{
			// The NAV text goes unquoted into the SQL, so it must be a numeric literal; rows made
			// here carry ModiBy 1.
			return Convert.ToInt32(Screen.Sql("INSERT INTO NAV (InsuID, FundID, NAVDate, NAV, ModiBy) VALUES ("
				+ insurer + ", " + fund + ", '" + date + "', " + nav + ", 1) RETURNING NAVID"));
		}

		private static long Count(string where)
		{
			// Count("true") counts every NAV row.
			return Convert.ToInt64(Screen.Sql("SELECT COUNT(*) FROM NAV WHERE " + where));
		}

		private static void Click(Screen screen, string button)
		{
			// PerformClick runs the handler, and DoEvents then processes queued window messages,
			// so work the click posted is done before the asserts read the form.
			screen.Get<UltraButton>(button).PerformClick();
			Application.DoEvents();
		}

		[Fact]
		public void AddSaveStoresTheNAVAndShowsItAgain()
		{
			using (Screen screen = new Screen("NAVEntry"))
			{
				int fund = Fund(9, "Kestrel Growth");
				screen.Show();
				screen.Press("Add");
				// The fund combo is never set: choosing insurer 9 selects its first fund, which is
				// its only one here.
				screen.Get<UltraComboEx>("ucboInsurer").Value = 9;
				screen.Get<UltraDateTimeEditor>("udteNAVDate").Value = new DateTime(2026, 11, 30);
				screen.Get<UltraNumericEditorEx>("unumNAV").Value = 12.3456;
				screen.Press("Save");
				Assert.Empty(screen.Boxes);
				Assert.Equal(Mode.View, screen.Form.Mode);
				// Saved from the form, the row has ModiBy 7 and IsNavCalendar false, and the NAV
				// keeps four decimals.
				Assert.Equal(12.3456m, Screen.Sql("SELECT NAV FROM NAV WHERE InsuID = 9 AND FundID = " + fund
					+ " AND NAVDate = '2026-11-30' AND ModiBy = 7 AND NOT IsNavCalendar"));
				Assert.Equal("Kestrel Unit Linked Life", screen.Get<UltraComboEx>("ucboInsurer").Text);
				Assert.Equal("Kestrel Growth", screen.Get<UltraComboEx>("ucboFund").Text);
				Assert.Equal(new DateTime(2026, 11, 30), screen.Get<UltraDateTimeEditor>("udteNAVDate").Value);
				Assert.Equal("12.3456", screen.Get<UltraNumericEditorEx>("unumNAV").Text);
			}
		}

		[Fact]
		public void CalendarOkReplacesTheStoredNAVOrAddsItAndCloses()
		{
			// Calendar arguments are insurer, fund ID, date and NAV; fund 2 is the second fund
			// inserted below.
			using (Screen screen = new Screen("NAVEntry", "9", "2", "2026-12-01", "12.5"))
			{
				Fund(9, "Kestrel Debt");
				int fund = Fund(9, "Kestrel Growth");
				// A NAV already stored for the same fund and date, which Ok must overwrite; the
				// row for the day before must stay untouched.
				int stored = StoredNAV(9, fund, "2026-12-01", "10");
				StoredNAV(9, fund, "2026-11-30", "9");
				screen.Show();
				Assert.Equal("Kestrel Growth", screen.Get<UltraComboEx>("ucboFund").Text);
				// In calendar mode insurer, fund and date are locked, and only the NAV, shown with
				// four decimals, can change.
				Assert.False(screen.Get<UltraComboEx>("ucboInsurer").Enabled || screen.Get<UltraComboEx>("ucboFund").Enabled
					|| screen.Get<UltraDateTimeEditor>("udteNAVDate").Enabled);
				Assert.Equal("12.5000", screen.Get<UltraNumericEditorEx>("unumNAV").Text);
				Assert.True(screen.Get<UltraButton>("btnOk").Visible && screen.Get<UltraButton>("btnCancel").Visible);
				Click(screen, "btnOk");
				Assert.Empty(screen.Boxes);
				// Ok with valid values saves without a box and hides the form.
				Assert.False(screen.Form.Visible);
				// The stored row keeps its NAVID and takes the new value, and no second row
				// appears for that fund and date.
				Assert.Equal(12.5m, Screen.Sql("SELECT NAV FROM NAV WHERE NAVID = " + stored));
				Assert.Equal(1L, Count("FundID = " + fund + " AND NAVDate = '2026-12-01'"));
				Assert.Equal(9m, Screen.Sql("SELECT NAV FROM NAV WHERE NAVDate = '2026-11-30'"));
			}
			// The count of one below expects the first block's rows to be gone once this Screen is
			// created, and this single fund to get ID 1.
			using (Screen screen = new Screen("NAVEntry", "9", "1", "2026-12-01", "12.5"))
			{
				Fund(9, "Kestrel Growth");
				screen.Show();
				Click(screen, "btnOk");
				Assert.False(screen.Form.Visible);
				// With nothing stored for that fund and date, Ok adds a row flagged as a calendar
				// entry.
				Assert.Equal(12.5m, Screen.Sql("SELECT NAV FROM NAV WHERE InsuID = 9 AND FundID = 1 AND NAVDate = '2026-12-01'"
					+ " AND IsNavCalendar AND ModiBy = 7"));
				Assert.Equal(1L, Count("true"));
			}
		}

		[Fact]
		public void SavePutsEachMessageOnItsFieldAndStoresNothing()
		{
			using (Screen screen = new Screen("NAVEntry"))
			{
				Fund(9, "Kestrel Growth");
				screen.Show();
				screen.Press("Add");
				screen.Press("Save");
				Assert.Equal("Select a Insurer.", screen.Error("ucboInsurer"));
				Assert.Equal("Select a Fund.", screen.Error("ucboFund"));
				Assert.Equal("Please enter NAV value.", screen.Error("unumNAV"));

				// Insurer 3 has no funds, so the fund message stays, while today's date and a
				// non-zero NAV pass.
				screen.Get<UltraComboEx>("ucboInsurer").Value = 3;
				screen.Get<UltraDateTimeEditor>("udteNAVDate").Value = DateTime.Today;
				screen.Get<UltraNumericEditorEx>("unumNAV").Value = 11.5;
				screen.Press("Save");
				Assert.Equal("", screen.Error("ucboInsurer"));
				Assert.Equal("Select a Fund.", screen.Error("ucboFund"));
				Assert.Equal("", screen.Error("udteNAVDate"));
				Assert.Equal("", screen.Error("unumNAV"));

				screen.Get<UltraComboEx>("ucboInsurer").Value = 9;
				// Insurer 9 has a fund, so its message clears. Tomorrow is refused as a future
				// date, and a NAV of zero counts as missing.
				screen.Get<UltraDateTimeEditor>("udteNAVDate").Value = DateTime.Today.AddDays(1);
				screen.Get<UltraNumericEditorEx>("unumNAV").Value = 0;
				screen.Press("Save");
				Assert.Equal("", screen.Error("ucboFund"));
				Assert.Equal("NAV Entry for future date not allowed.", screen.Error("udteNAVDate"));
				Assert.Equal("Please enter NAV value.", screen.Error("unumNAV"));

				Assert.Empty(screen.Boxes);
				Assert.Equal(Mode.Add, screen.Form.Mode);
				Assert.Equal(0L, Count("true"));
			}
		}

		[Fact]
		public void TheFundListFollowsTheInsurer()
		{
			using (Screen screen = new Screen("NAVEntry"))
			{
				Fund(9, "Kestrel Balanced");
				int kestrelGrowth = Fund(9, "Kestrel Growth");
				int banyanEquity = Fund(2, "Banyan Equity");
				StoredNAV(9, kestrelGrowth, "2026-11-02", "21.5");
				StoredNAV(2, banyanEquity, "2026-11-03", "14");
				screen.Show();
				UltraComboEx insurer = screen.Get<UltraComboEx>("ucboInsurer");
				UltraComboEx fund = screen.Get<UltraComboEx>("ucboFund");
				// The form opens on the first NAV, for insurer 9, and its fund list holds that
				// insurer's two funds only.
				Assert.Equal("Kestrel Growth", fund.Text);
				Assert.Equal(2, fund.Rows.Count);
				// Moving to insurer 2's NAV reloads the list with its one fund.
				screen.Press("Next");
				Assert.Equal("Banyan Mutual Life", insurer.Text);
				Assert.Equal("Banyan Equity", fund.Text);
				Assert.Equal(1, fund.Rows.Count);

				screen.Press("Add");
				// Choosing an insurer while adding fills the list and selects its first fund.
				insurer.Value = 9;
				Assert.Equal("Kestrel Balanced", fund.Text);
				Assert.Equal(2, fund.Rows.Count);
				// Clearing the insurer clears the fund and empties the list.
				insurer.Value = null;
				Assert.Null(fund.Value);
				Assert.Equal(0, fund.Rows.Count);
			}
		}

		[Fact]
		public void DeleteAsksKeepsOnNoAndRemovesOnYes()
		{
			using (Screen screen = new Screen("NAVEntry"))
			{
				int fund = Fund(9, "Kestrel Growth");
				int first = StoredNAV(9, fund, "2026-11-02", "21.5");
				StoredNAV(9, fund, "2026-11-03", "22.25");
				screen.Show();
				// With no answer queued nothing is deleted, and the first NAV is still shown.
				screen.Press("Delete");
				Assert.Equal(new[] { "Are you sure you want to delete this NAV record ?" }, screen.Boxes);
				Assert.Equal(2L, Count("true"));
				Assert.Equal("21.5000", screen.Get<UltraNumericEditorEx>("unumNAV").Text);

				screen.Answers.Enqueue(DialogResult.Yes);
				screen.Press("Delete");
				// Boxes keeps both confirmations. The first NAV is gone, and the form shows the
				// remaining one.
				Assert.Equal(2, screen.Boxes.Count);
				Assert.Equal(0L, Count("NAVID = " + first));
				Assert.Equal(1L, Count("true"));
				Assert.Equal(Mode.View, screen.Form.Mode);
				Assert.Equal("22.2500", screen.Get<UltraNumericEditorEx>("unumNAV").Text);
			}
		}

		[Fact]
		public void CalendarKeepsAZeroNAVOrAFundNotInTheListOpenAndCloseSavesNothing()
		{
			using (Screen screen = new Screen("NAVEntry", "9", "2", "2026-12-01", "12.5"))
			{
				Fund(9, "Kestrel Growth");
				screen.Show();
				// Fund 2 does not exist, since only one fund was inserted, so Ok keeps the form
				// open with the fund message and stores nothing.
				Click(screen, "btnOk");
				Assert.True(screen.Form.Visible);
				Assert.Equal("Select a Fund.", screen.Error("ucboFund"));
				Assert.Equal(0L, Count("true"));
			}
			using (Screen screen = new Screen("NAVEntry", "9", "1", "2026-12-01", "0"))
			{
				Fund(9, "Kestrel Growth");
				screen.Show();
				// A zero NAV is refused the same way, with the form left open.
				Click(screen, "btnOk");
				Assert.True(screen.Form.Visible);
				Assert.Equal("Please enter NAV value.", screen.Error("unumNAV"));
				Assert.Equal(0L, Count("true"));

				screen.Get<UltraNumericEditorEx>("unumNAV").Value = 12.5;
				// Cancel closes the form without saving, even after a valid NAV has been typed.
				Click(screen, "btnCancel");
				Assert.False(screen.Form.Visible);
				Assert.Equal(0L, Count("true"));
			}
		}

		[Fact]
		public void AZeroPermissionDisablesItsAction()
		{
			using (Screen screen = new Screen("NAVEntry"))
			{
				StoredNAV(9, Fund(9, "Kestrel Growth"), "2026-11-02", "21.5");
				NAVEntry form = (NAVEntry)screen.Form;
				// The same permission strings as in the Agency test: "0" disables Add and Delete,
				// while "1" leaves Edit on.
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
