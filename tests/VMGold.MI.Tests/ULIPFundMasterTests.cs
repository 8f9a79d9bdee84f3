/*
 * Drives the ULIP fund screen through the Screen helper, with each test starting from a freshly
 * reset database. The tests cover adding and saving a fund with its category and inception date,
 * showing the VMPro fund ID only for insurer 9, flagging blank fields, building a short name from
 * the fund name, confirming a delete, and disabling buttons whose permission is "0". Results are
 * checked in the form's mode, its controls, its error provider and the FundMaster table.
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
	public class ULIPFundMasterTests
	{
		/// <summary>
		/// Passing null for the insurer leaves the combo unselected, which the missing-field test
		/// relies on.
		/// </summary>
		private static void Fill(Screen screen, object insurer, string name, string shortName)
		{
			screen.Get<UltraComboEx>("ucboInsurer").Value = insurer;
			screen.Get<TextBox>("utxtFundName").Text = name;
			screen.Get<TextBox>("utxtFundShortName").Text = shortName;
		}

		[Fact]
		public void AddSaveShowsTheStoredFundWithItsCategoryAndInceptionDate()
		{
			using (Screen screen = new Screen("ULIPFundMaster").Show())
			{
				screen.Press("Add");
				Fill(screen, 2, "Banyan Growth Fund", "Growth");
				// Category 3 is expected to show as "Balanced" once the saved record is displayed
				// again.
				screen.Get<UltraComboEx>("ucboCategory").Value = 3;
				screen.Get<UltraDateTimeEditor>("udtInception").Value = new DateTime(2020, 4, 1);
				screen.Press("Save");
				Assert.Empty(screen.Boxes);
				Assert.Equal(Mode.View, screen.Form.Mode);
				// The inception date is concatenated as text, so PostgreSQL renders it in the ISO
				// form 2020-04-01.
				Assert.Equal("Banyan Growth Fund|Growth|3|2020-04-01", Screen.Sql(
					"SELECT FundName || '|' || FundShorName || '|' || FundCate || '|' || InceDate FROM FundMaster WHERE InsuID = 2"));
				Assert.Equal("Balanced", screen.Get<UltraComboEx>("ucboCategory").Text);
				Assert.Equal(new DateTime(2020, 4, 1), screen.Get<UltraDateTimeEditor>("udtInception").Value);
			}
		}

		[Fact]
		public void TheVMProFundIDShowsOnlyForInsurer9OutsideViewAndIsThenRequired()
		{
			using (Screen screen = new Screen("ULIPFundMaster").Show())
			{
				UltraNumericEditor vmProID = screen.Get<UltraNumericEditor>("unumVMProFundID");
				screen.Press("Add");
				Fill(screen, 1, "Income Fund", "Income");
				// With insurer 1 selected, the field and its label are hidden even in Add mode.
				Assert.False(vmProID.Visible || screen.Get<Control>("ulblVMProFundID").Visible);
				screen.Get<UltraComboEx>("ucboInsurer").Value = 9;
				Assert.True(vmProID.Visible && screen.Get<Control>("ulblVMProFundID").Visible);

				// Zero counts as blank, so the save is refused and the error is set on the ID
				// editor.
				vmProID.Value = 0;
				screen.Press("Save");
				Assert.Equal(Mode.Add, screen.Form.Mode);
				Assert.Equal("VMPro Fund ID cannot be blank.", screen.Error("unumVMProFundID"));

				vmProID.Value = 7;
				screen.Press("Save");
				// The expected 7 is an int, matching the type of the boxed column value that
				// Assert.Equal compares it with.
				Assert.Equal(7, Screen.Sql("SELECT VMProFundID FROM FundMaster WHERE InsuID = 9"));
				Assert.False(vmProID.Visible);
			}
		}

		[Fact]
		public void SaveFlagsEachMissingFieldAndPickingTheInsurerClearsItsFlag()
		{
			using (Screen screen = new Screen("ULIPFundMaster").Show())
			{
				screen.Press("Add");
				// Everything is left empty, so each of the three fields gets its own error and
				// nothing is stored.
				Fill(screen, null, "", "");
				screen.Press("Save");
				Assert.Equal(Mode.Add, screen.Form.Mode);
				Assert.Equal("Select valid Insurer.", screen.Error("ucboInsurer"));
				Assert.Equal("Fund Name cannot be blank.", screen.Error("utxtFundName"));
				Assert.Equal("Fund Short Name cannot be blank.", screen.Error("utxtFundShortName"));
				Assert.Equal(0L, Screen.Sql("SELECT COUNT(*) FROM FundMaster"));

				screen.Get<UltraComboEx>("ucboInsurer").Value = 1;
				// Only raising Validated clears the insurer flag; setting the value alone is not
				// enough.
				screen.Raise("ucboInsurer", "Validated");
				Assert.Equal("", screen.Error("ucboInsurer"));
			}
		}

		[Fact]
		public void LeavingTheNameFillsAnEmptyShortNameCutToItsLength()
		{
			using (Screen screen = new Screen("ULIPFundMaster").Show())
			{
				screen.Press("Add");
				Fill(screen, 1, "Harbour Light Balanced Advantage Fund", "");
				screen.Raise("utxtFundName", "Leave");
				// The 37-character fund name is cut to its first 20 characters, "Harbour Light
				// Balanc".
				Assert.Equal("Harbour Light Balanc", screen.Get<TextBox>("utxtFundShortName").Text);
			}
		}

		[Fact]
		public void DeleteAsksAndRemovesOnYes()
		{
			using (Screen screen = new Screen("ULIPFundMaster"))
			{
				Screen.Sql("INSERT INTO FundMaster (InsuID, FundName, FundShorName) VALUES (1, 'Income Fund', 'Income')");
				// The Yes answer is queued before Show and Press, so the confirmation box is
				// answered as soon as it opens.
				screen.Answers.Enqueue(DialogResult.Yes);
				screen.Show().Press("Delete");
				Assert.Equal("Are you sure you want to delete Income Fund ?", Assert.Single(screen.Boxes));
				Assert.Equal(0L, Screen.Sql("SELECT COUNT(*) FROM FundMaster"));
				// No fund rows are left, so the name box is empty.
				Assert.Equal("", screen.Get<TextBox>("utxtFundName").Text);
			}
		}

		[Fact]
		public void APermissionOfZeroDisablesItsAction()
		{
			using (Screen screen = new Screen("ULIPFundMaster"))
			{
				// Only Edit is set to "0" before Show, so Add and Delete keep their defaults and
				// stay enabled.
				Screen.Sql("INSERT INTO FundMaster (InsuID, FundName, FundShorName) VALUES (1, 'Income Fund', 'Income')");
				((ULIPFundMaster)screen.Form).Edit = "0";
				screen.Show();
				Assert.False(screen.Button("Edit").Enabled);
				Assert.True(screen.Button("Add").Enabled && screen.Button("Delete").Enabled);
			}
		}
	}
}
