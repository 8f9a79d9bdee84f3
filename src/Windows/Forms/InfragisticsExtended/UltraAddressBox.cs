using System;
using System.Drawing;
using System.Windows.Forms;
using Bralerio.Shared.VMGold.Common;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
	/// <summary>
	/// A postal address: lines 1 to 4, city, country, state, a state not in the list, location
	/// and PIN. SetAddress fills it; GetAddress returns what is shown.
	/// </summary>
	public class UltraAddressBox : UserControl
	{
		private UltraTextBoxEx utxtLine1;
		private UltraTextBoxEx utxtLine2;
		private UltraTextBoxEx utxtLine3;
		private UltraTextBoxEx utxtLine4;
		private UltraTextBoxEx utxtCity;
		private UltraComboEx ucboCountry;
		private UltraComboEx ucboState;
		private UltraTextBoxEx utxtStateOther;
		private UltraComboEx ucboLocation;
		private UltraTextBoxEx utxtPIN;
		private Label lblLocation;

		private ListSource countrySource;
		private ListSource stateSource;
		private ListSource locationSource;
		private string addressBoxText = "";
		private ControlDisplayStyle controlDisplayStyle = ControlDisplayStyle.Normal;
		private bool showLocation = true;

		public UltraAddressBox()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Lays out the labelled fields: lines and city on the left; country, state, state
		/// (other), location and PIN on the right.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			AddLabel("lblLine1", "Line 1", 0, 0, 0);
			utxtLine1 = AddTextBox("utxtLine1", 85, 0, 205, 1);
			AddLabel("lblLine2", "Line 2", 0, 30, 2);
			utxtLine2 = AddTextBox("utxtLine2", 85, 30, 205, 3);
			AddLabel("lblLine3", "Line 3", 0, 60, 4);
			utxtLine3 = AddTextBox("utxtLine3", 85, 60, 205, 5);
			AddLabel("lblLine4", "Line 4", 0, 90, 6);
			utxtLine4 = AddTextBox("utxtLine4", 85, 90, 205, 7);
			AddLabel("lblCity", "City", 0, 120, 8);
			utxtCity = AddTextBox("utxtCity", 85, 120, 205, 9);
			AddLabel("lblCountry", "Country", 305, 0, 10);
			ucboCountry = AddCombo("ucboCountry", 0, 11);
			AddLabel("lblState", "State", 305, 30, 12);
			ucboState = AddCombo("ucboState", 30, 13);
			AddLabel("lblStateOther", "State (Other)", 305, 60, 14);
			utxtStateOther = AddTextBox("utxtStateOther", 390, 60, 196, 15);
			lblLocation = AddLabel("lblLocation", "Location", 305, 90, 16);
			ucboLocation = AddCombo("ucboLocation", 90, 17);
			AddLabel("lblPIN", "PIN", 305, 120, 18);
			utxtPIN = AddTextBox("utxtPIN", 390, 120, 196, 19);
			Name = "UltraAddressBox";
			Size = new Size(586, 154);
			ResumeLayout(false);
		}

		private Label AddLabel(string name, string text, int x, int y, int tabIndex)
		{
			Label label = new Label();
			label.Name = name;
			label.Text = text;
			label.Location = new Point(x, y + 4);
			label.Size = new Size(80, 15);
			label.TabIndex = tabIndex;
			Controls.Add(label);
			return label;
		}

		private UltraTextBoxEx AddTextBox(string name, int x, int y, int width, int tabIndex)
		{
			UltraTextBoxEx textBox = new UltraTextBoxEx();
			textBox.Name = name;
			textBox.Location = new Point(x, y);
			textBox.Size = new Size(width, 22);
			textBox.TabIndex = tabIndex;
			Controls.Add(textBox);
			return textBox;
		}

		private UltraComboEx AddCombo(string name, int y, int tabIndex)
		{
			UltraComboEx combo = new UltraComboEx();
			combo.Name = name;
			combo.Location = new Point(390, y);
			combo.Size = new Size(196, 23);
			combo.TabIndex = tabIndex;
			Controls.Add(combo);
			return combo;
		}

		/// <summary>
		/// The countries to pick from; null leaves the combo unbound.
		/// </summary>
		public ListSource CountrySource
		{
			get
			{
				return countrySource;
			}
			set
			{
				countrySource = value;
				Bind(ucboCountry, value);
			}
		}

		/// <summary>
		/// The states to pick from; null leaves the combo unbound.
		/// </summary>
		public ListSource StateSource
		{
			get
			{
				return stateSource;
			}
			set
			{
				stateSource = value;
				Bind(ucboState, value);
			}
		}

		/// <summary>
		/// The locations to pick from; null leaves the combo unbound.
		/// </summary>
		public ListSource LocationSource
		{
			get
			{
				return locationSource;
			}
			set
			{
				locationSource = value;
				Bind(ucboLocation, value);
			}
		}

		/// <summary>
		/// A caption for the box; kept, not shown.
		/// </summary>
		public string AddressBoxText
		{
			get
			{
				return addressBoxText;
			}
			set
			{
				addressBoxText = value;
			}
		}

		/// <summary>
		/// How the box is shown; kept.
		/// </summary>
		public ControlDisplayStyle ControlDisplayStyle
		{
			get
			{
				return controlDisplayStyle;
			}
			set
			{
				controlDisplayStyle = value;
			}
		}

		/// <summary>
		/// The longest PIN that can be typed.
		/// </summary>
		public short MaxLengthPIN
		{
			get
			{
				return (short)Math.Min(utxtPIN.MaxLength, short.MaxValue);
			}
			set
			{
				utxtPIN.MaxLength = value;
			}
		}

		/// <summary>
		/// The longest state (other) that can be typed.
		/// </summary>
		public short MaxLengthStateOthers
		{
			get
			{
				return (short)Math.Min(utxtStateOther.MaxLength, short.MaxValue);
			}
			set
			{
				utxtStateOther.MaxLength = value;
			}
		}

		/// <summary>
		/// Whether the location combo is shown.
		/// </summary>
		public bool ShowLocation
		{
			get
			{
				return showLocation;
			}
			set
			{
				showLocation = value;
				ucboLocation.Visible = value;
				lblLocation.Visible = value;
			}
		}

		/// <summary>
		/// Shows the address; combos pick by ID, and 0 (no such row) picks nothing.
		/// </summary>
		public void SetAddress(Address address)
		{
			utxtLine1.Text = address.Line1;
			utxtLine2.Text = address.Line2;
			utxtLine3.Text = address.Line3;
			utxtLine4.Text = address.Line4;
			utxtCity.Text = address.City;
			ucboCountry.Value = address.CountryID;
			ucboState.Value = address.StateID;
			utxtStateOther.Text = address.StateOther;
			ucboLocation.Value = address.LocationID;
			utxtPIN.Text = address.PIN;
		}

		/// <summary>
		/// A new address with what is shown; IDs are 0 where nothing is picked.
		/// </summary>
		public Address GetAddress()
		{
			Address address = new Address();
			address.Line1 = utxtLine1.Text;
			address.Line2 = utxtLine2.Text;
			address.Line3 = utxtLine3.Text;
			address.Line4 = utxtLine4.Text;
			address.City = utxtCity.Text;
			address.CountryID = Convert.ToInt32(ucboCountry.Value);
			address.StateID = Convert.ToInt32(ucboState.Value);
			address.StateOther = utxtStateOther.Text;
			address.LocationID = Convert.ToInt32(ucboLocation.Value);
			address.PIN = utxtPIN.Text;
			return address;
		}

		private static void Bind(UltraComboEx combo, ListSource source)
		{
			if (source == null)
			{
				combo.DataSource = null;
				return;
			}
			combo.DataSource = source.Table;
			combo.DisplayMember = source.DisplayMember;
			combo.ValueMember = source.ValueMember;
		}
	}
}
