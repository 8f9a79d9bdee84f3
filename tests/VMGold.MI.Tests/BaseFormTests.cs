/*
 * Checks the shared master-form behaviour through the Rider screen: opening, paging, Add, Edit,
 * Cancel, Save validation and the handling of a failing action. OpenWithRiders seeds rider rows
 * before Show so the form opens with them in insert order. Name reads the rider-name box that each
 * test compares against.
 */
using System.Windows.Forms;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Bralerio.Windows.Forms.VMGold.BaseForm;
using Xunit;

namespace VMGold.MI.Tests
{
	/// <summary>
	/// The base form's lifecycle, driven through the Rider screen.
	/// </summary>
	public class BaseFormTests
	{
		private static Screen OpenWithRiders(params string[] names)
		{
			Screen screen = new Screen("Rider");
			// Each name is pasted into the SQL text with a fixed insurer and short name.
			foreach (string name in names)
				Screen.Sql("INSERT INTO Rider (InsuID, RideName, RideShorName) VALUES (1, '" + name + "', 'R')");
			return screen.Show();
		}

		private static string Name(Screen screen)
		{
			return screen.Get<TextBox>("utxtRiderName").Text;
		}

		[Fact]
		public void OpensOnTheFirstRecordInViewAndPagesThroughTheKeys()
		{
			using (Screen screen = OpenWithRiders("Accident", "Waiver", "Term"))
			{
				Assert.Equal(Mode.View, screen.Form.Mode);
				Assert.Equal("Accident", Name(screen));
				// In View the field group is disabled, and on the first record First and Previous
				// are off.
				Assert.False(screen.Get<Control>("ultraGroupBox1").Enabled);
				Assert.False(screen.Button("First").Enabled || screen.Button("Previous").Enabled);
				screen.Press("Next");
				Assert.Equal("Waiver", Name(screen));
				screen.Press("Last");
				Assert.Equal("Term", Name(screen));
				// On the last record it is Next and Last that are disabled.
				Assert.False(screen.Button("Next").Enabled || screen.Button("Last").Enabled);
				screen.Press("Previous");
				Assert.Equal("Waiver", Name(screen));
				screen.Press("First");
				Assert.Equal("Accident", Name(screen));
			}
		}

		[Fact]
		public void AnEmptyTableOpensAnEmptyViewThatOnlyAdds()
		{
			using (Screen screen = OpenWithRiders())
			{
				Assert.Equal(Mode.View, screen.Form.Mode);
				Assert.Equal("", Name(screen));
				Assert.True(screen.Button("Add").Enabled);
				// With no rows only Add can act; Edit, Delete, Save and paging stay off.
				Assert.False(screen.Button("Edit").Enabled || screen.Button("Delete").Enabled || screen.Button("Save").Enabled
					|| screen.Button("Next").Enabled);
			}
		}

		[Fact]
		public void AddClearsAndEnablesTheFieldsAndCancelReturnsToTheRecord()
		{
			using (Screen screen = OpenWithRiders("Accident"))
			{
				screen.Press("Add");
				Assert.Equal(Mode.Add, screen.Form.Mode);
				Assert.Equal("", Name(screen));
				Assert.True(screen.Get<Control>("ultraGroupBox1").Enabled);
				Assert.True(screen.Button("Save").Enabled && screen.Button("Cancel").Enabled);
				Assert.False(screen.Button("Add").Enabled || screen.Button("Next").Enabled);
				// Cancel from Add returns to the record shown before Add, not to an empty form.
				screen.Press("Cancel");
				Assert.Equal(Mode.View, screen.Form.Mode);
				Assert.Equal("Accident", Name(screen));
			}
		}

		[Fact]
		public void CancelInEditBringsBackTheStoredValues()
		{
			using (Screen screen = OpenWithRiders("Accident"))
			{
				screen.Press("Edit");
				Assert.Equal(Mode.Edit, screen.Form.Mode);
				screen.Get<TextBox>("utxtRiderName").Text = "Changed";
				// Cancel discards the typed change: the box shows the stored name again and the
				// table is untouched.
				screen.Press("Cancel");
				Assert.Equal(Mode.View, screen.Form.Mode);
				Assert.Equal("Accident", Name(screen));
				Assert.Equal("Accident", Screen.Sql("SELECT RideName FROM Rider"));
			}
		}

		[Fact]
		public void EditSaveStoresTheChangeAndShowsIt()
		{
			using (Screen screen = OpenWithRiders("Accident", "Waiver"))
			{
				// Edits the second record to check that Save updates the shown row and not the
				// first one.
				screen.Press("Next");
				screen.Press("Edit");
				screen.Get<TextBox>("utxtRiderName").Text = "Waiver of Premium";
				screen.Press("Save");
				Assert.Equal(Mode.View, screen.Form.Mode);
				Assert.Equal("Waiver of Premium", Name(screen));
				Assert.Equal(1L, Screen.Sql("SELECT COUNT(*) FROM Rider WHERE RideName = 'Waiver of Premium'"));
			}
		}

		[Fact]
		public void ABlankNameKeepsTheScreenInAddWithTheErrorOnThatField()
		{
			using (Screen screen = OpenWithRiders())
			{
				screen.Press("Add");
				// Insurer and short name are valid, so the blank name is the only failure and the
				// only field given a message.
				screen.Get<UltraComboEx>("ucboInsurer").Value = 1;
				screen.Get<TextBox>("utxtRiderShortName").Text = "CI";
				screen.Press("Save");
				Assert.Equal(Mode.Add, screen.Form.Mode);
				Assert.Equal("Rider Name cannot be blank.", screen.Error("utxtRiderName"));
				Assert.Equal("", screen.Error("utxtRiderShortName"));
				Assert.Equal(0L, Screen.Sql("SELECT COUNT(*) FROM Rider"));
			}
		}

		[Fact]
		public void AFailingActionIsShownInABoxAndTheScreenStaysUsable()
		{
			using (Screen screen = OpenWithRiders("Accident", "Waiver"))
			{
				// The row is removed behind the form's back, so its key is still among those the
				// form pages through.
				Screen.Sql("DELETE FROM Rider WHERE RideName = 'Waiver'");
				// Loading the missing record fails. The failure surfaces as one message box naming
				// SetCurrentDataRow, and First still loads a valid record in View mode.
				screen.Press("Next");
				Assert.Single(screen.Boxes);
				Assert.Contains("SetCurrentDataRow", screen.Boxes[0]);
				screen.Press("First");
				Assert.Equal("Accident", Name(screen));
				Assert.Equal(Mode.View, screen.Form.Mode);
			}
		}
	}
}
