using System;
using System.Windows.Forms;
using Bralerio.Windows.Forms.InfragisticsExtended;
using Bralerio.Windows.Forms.VMGold.BaseForm;
using Xunit;

namespace VMGold.MI.Tests
{
	public class RiderTests
	{
		[Fact]
		public void AddSaveShowsTheStoredRider()
		{
			using (Screen screen = new Screen("Rider").Show())
			{
				screen.Press("Add");
				screen.Get<UltraComboEx>("ucboInsurer").Value = 2;
				screen.Get<TextBox>("utxtRiderName").Text = "Critical Illness";
				screen.Get<TextBox>("utxtRiderShortName").Text = "CI";
				screen.Press("Save");
				Assert.Empty(screen.Boxes);
				Assert.Equal(Mode.View, screen.Form.Mode);
				Assert.Equal("Critical Illness", Screen.Sql("SELECT RideName FROM Rider WHERE InsuID = 2 AND ModiBy = 7"));
				Assert.Equal("CI", screen.Get<TextBox>("utxtRiderShortName").Text);
				Assert.Equal("Banyan Mutual Life", screen.Get<UltraComboEx>("ucboInsurer").Text);
			}
		}
	}
}
