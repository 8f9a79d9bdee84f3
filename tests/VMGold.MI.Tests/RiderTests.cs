/*
 * Drives the Rider screen through the Screen helper, which resets the database, opens the form as
 * the program does and answers message boxes from a queue. Each test presses tool strip buttons
 * and sets controls like a user, then checks the result in the form's mode, its error provider,
 * its controls and the Rider table read back by SQL. Fill sets the three fields most tests need.
 */
using System.Windows.Forms;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Bralerio.Windows.Forms.VMGold.BaseForm;
using Bralerio.Windows.Forms.VMGold.MI;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace VMGold.MI.Tests
{
	public class RiderTests
	{
		/// <summary>
		/// The insurer is set through Value, so an ID selects that insurer and null leaves the
		/// combo with no selection.
		/// </summary>
		private static void Fill(Screen screen, object insurer, string name, string shortName)
		{
			screen.Get<UltraComboEx>("ucboInsurer").Value = insurer;
			screen.Get<TextBox>("utxtRiderName").Text = name;
			screen.Get<TextBox>("utxtRiderShortName").Text = shortName;
		}

		[Fact]
		public void AddSaveShowsTheStoredRider()
		{
			using (Screen screen = new Screen("Rider").Show())
			{
				// The test expects the combo to open on the seeded insurer named here before
				// anything is added.
				Assert.Equal("Banyan Mutual Life", screen.Get<UltraComboEx>("ucboInsurer").Text);
				screen.Press("Add");
				Fill(screen, 3, "Critical Illness", "CI");
				screen.Get<TextBox>("utxtRiderDesciption").Text = "Pays on diagnosis.";
				screen.Press("Save");
				// A valid save is expected to raise no message box at all.
				Assert.Empty(screen.Boxes);
				Assert.Equal(Mode.View, screen.Form.Mode);
				// ModiBy must be 7 because Screen logs in a user whose UserID is 7.
				Assert.Equal("Critical Illness|CI|Pays on diagnosis.", Screen.Sql(
					"SELECT RideName || '|' || RideShorName || '|' || RideDeta FROM Rider WHERE InsuID = 3 AND ModiBy = 7"));
				// After the save, the reloaded record shows insurer 3 by its name.
				Assert.Equal("Silverline Life Cover", screen.Get<UltraComboEx>("ucboInsurer").Text);
				Assert.Equal("CI", screen.Get<TextBox>("utxtRiderShortName").Text);
			}
		}

		[Fact]
		public void TheVMProRiderIDShowsOnlyForInsurer9OutsideViewAndIsThenRequired()
		{
			using (Screen screen = new Screen("Rider").Show())
			{
				UltraNumericEditor vmProID = screen.Get<UltraNumericEditor>("unumVMProRideID");
				screen.Press("Add");
				Fill(screen, 9, "Accident Benefit", "AB");
				Assert.True(vmProID.Visible && screen.Get<Control>("ulblVMProRideID").Visible);
				// Switching from insurer 9 to insurer 1 must hide the field and its label again.
				screen.Get<UltraComboEx>("ucboInsurer").Value = 1;
				Assert.False(vmProID.Visible || screen.Get<Control>("ulblVMProRideID").Visible);
				screen.Get<UltraComboEx>("ucboInsurer").Value = 9;

				screen.Press("Save");
				Assert.Equal("VMPro Rider ID cannot be blank.", screen.Error("unumVMProRideID"));
				// Zero is rejected like a blank value, so the form stays in Add mode and no row is
				// written.
				vmProID.Value = 0;
				screen.Press("Save");
				Assert.Equal(Mode.Add, screen.Form.Mode);
				Assert.Equal(0L, Screen.Sql("SELECT COUNT(*) FROM Rider"));

				vmProID.Value = 12;
				screen.Press("Save");
				// The expected value is an int, because Assert.Equal compares it with the boxed
				// column value and needs the same type to match.
				Assert.Equal(12, Screen.Sql("SELECT VMProRideID FROM Rider WHERE InsuID = 9"));
				Assert.Equal(Mode.View, screen.Form.Mode);
				// Once the form is back in View mode the field is hidden, even though insurer 9 is
				// still selected.
				Assert.False(vmProID.Visible);
			}
		}

		[Fact]
		public void SaveFlagsAMissingInsurerAndShortNameAndPickingTheInsurerClearsItsFlag()
		{
			using (Screen screen = new Screen("Rider").Show())
			{
				screen.Press("Add");
				// A short name that is only a space is flagged as blank, while the filled rider
				// name gets no error.
				Fill(screen, null, "Critical Illness", " ");
				screen.Press("Save");
				Assert.Equal(Mode.Add, screen.Form.Mode);
				Assert.Equal("Select valid Insurer.", screen.Error("ucboInsurer"));
				Assert.Equal("Rider Short Name cannot be blank.", screen.Error("utxtRiderShortName"));
				Assert.Equal("", screen.Error("utxtRiderName"));

				screen.Get<UltraComboEx>("ucboInsurer").Value = 3;
				// The insurer flag is cleared only when the combo's Validated event fires, so
				// setting Value alone is not enough here.
				screen.Raise("ucboInsurer", "Validated");
				Assert.Equal("", screen.Error("ucboInsurer"));
			}
		}

		[Fact]
		public void LeavingTheNameFillsAnEmptyShortNameCutToItsLength()
		{
			using (Screen screen = new Screen("Rider").Show())
			{
				screen.Press("Add");
				Fill(screen, 1, "Critical Illness", "");
				screen.Raise("utxtRiderName", "Leave");
				// "Critical Illness" becomes "Critical I", its first 10 characters.
				Assert.Equal("Critical I", screen.Get<TextBox>("utxtRiderShortName").Text);
				screen.Get<TextBox>("utxtRiderName").Text = "Term";
				screen.Raise("utxtRiderName", "Leave");
				// The short name is no longer empty, so leaving the name again with "Term" keeps
				// "Critical I".
				Assert.Equal("Critical I", screen.Get<TextBox>("utxtRiderShortName").Text);
			}
		}

		[Fact]
		public void DeleteAsksAndRemovesOnlyOnYes()
		{
			// The screen is not shown yet, so the rows are inserted after the database reset and
			// before the form first loads.
			using (Screen screen = new Screen("Rider"))
			{
				Screen.Sql("INSERT INTO Rider (InsuID, RideName, RideShorName) VALUES (1, 'Accident', 'A'), (1, 'Waiver', 'W')");
				screen.Show();
				screen.Press("Delete");
				// No answer is queued, so Screen answers No and both rows remain.
				Assert.Equal("Are you sure you want to delete Accident ?", Assert.Single(screen.Boxes));
				Assert.Equal(2L, Screen.Sql("SELECT COUNT(*) FROM Rider"));

				screen.Answers.Enqueue(DialogResult.Yes);
				screen.Press("Delete");
				Assert.Equal("Waiver", Screen.Sql("SELECT string_agg(RideName, ',') FROM Rider"));
				// After the delete the form shows the remaining row, Waiver.
				Assert.Equal("Waiver", screen.Get<TextBox>("utxtRiderName").Text);
			}
		}

		[Fact]
		public void APermissionOfZeroDisablesItsAction()
		{
			using (Screen screen = new Screen("Rider"))
			{
				Screen.Sql("INSERT INTO Rider (InsuID, RideName, RideShorName) VALUES (1, 'Accident', 'A')");
				((Rider)screen.Form).Add = "0";
				((Rider)screen.Form).Delete = "0";
				// The Add and Delete permissions were set to "0" before Show, when the form first
				// enables its tool strip buttons.
				screen.Show();
				Assert.False(screen.Button("Add").Enabled || screen.Button("Delete").Enabled);
				// Edit keeps its default permission, so it stays enabled.
				Assert.True(screen.Button("Edit").Enabled);
			}
		}
	}
}
