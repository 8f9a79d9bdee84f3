// Stand-in for the Infragistics.Win.UltraWinEditors controls (numeric, date, check and option
// editors), written from the calls in the five screens on plain WinForms controls. Looks are
// stored, not drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// Kind of number a numeric editor holds.
	/// </summary>
	public enum NumericType
	{
		Integer,
		Double
	}

	/// <summary>
	/// A text box for a number. Value is the number typed, or DBNull.Value when empty.
	/// </summary>
	public class UltraNumericEditor : TextBox, ISupportInitialize
	{
		public Infragistics.Win.Appearance Appearance { get; set; }
		public new UIElementBorderStyle BorderStyle { get; set; }
		public string FormatString { get; set; }
		public string MaskInput { get; set; }
		public object MaxValue { get; set; }
		public object MinValue { get; set; }
		public bool Nullable { get; set; }
		public string NullText { get; set; }
		public NumericType NumericType { get; set; }
		public char PromptChar { get; set; }
		public MaskedEditTabNavigation TabNavigation { get; set; }
		public bool UseAppStyling { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }

		/// <summary>
		/// The number shown: a double for NumericType.Double, else an int; DBNull.Value when
		/// empty or not a number. Null, DBNull and "" empty the editor.
		/// </summary>
		public object Value
		{
			get
			{
				string text = Text.Trim();
				double number;
				if (text == "" || !double.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
				{
					return DBNull.Value;
				}
				if (NumericType == NumericType.Double)
				{
					return number;
				}
				return Convert.ToInt32(number);
			}
			set
			{
				if (value == null || value == DBNull.Value || Convert.ToString(value) == "")
				{
					Text = "";
				}
				else if (!string.IsNullOrEmpty(FormatString) && value is IFormattable)
				{
					Text = ((IFormattable)value).ToString(FormatString, CultureInfo.CurrentCulture);
				}
				else
				{
					Text = Convert.ToString(value, CultureInfo.CurrentCulture);
				}
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// A text box for a date. Value is a DateTime, or null when empty.
	/// </summary>
	public class UltraDateTimeEditor : TextBox, ISupportInitialize
	{
		private string formatString;
		private object lastValue;

		public Infragistics.Win.Appearance Appearance { get; set; }
		public DateTime MinDate { get; set; }
		public DateTime MaxDate { get; set; }
		public string NullText { get; set; }

		/// <summary>
		/// Raised when the date changes, by code or by typing.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// How the date is shown; "dd/MM/yyyy" when not set.
		/// </summary>
		public string FormatString
		{
			get
			{
				return formatString;
			}
			set
			{
				object current = Value;
				formatString = value;
				Value = current;
			}
		}

		/// <summary>
		/// The date shown, or null when empty or not a date. Takes a DateTime, a date string,
		/// DBNull or null.
		/// </summary>
		public object Value
		{
			get
			{
				return ParseDate(Text);
			}
			set
			{
				object date = value is string ? ParseDate((string)value) : value;
				if (date is DateTime)
				{
					Text = ((DateTime)date).ToString(DisplayFormat, CultureInfo.CurrentCulture);
				}
				else
				{
					Text = "";
				}
			}
		}

		/// <summary>
		/// The date shown; today when empty.
		/// </summary>
		public DateTime DateTime
		{
			get
			{
				object current = Value;
				return current == null ? System.DateTime.Today : (DateTime)current;
			}
			set
			{
				Value = value;
			}
		}

		private string DisplayFormat
		{
			get
			{
				return string.IsNullOrEmpty(formatString) ? "dd/MM/yyyy" : formatString;
			}
		}

		/// <summary>
		/// The date in the text (the display format first, then the current culture's), or null.
		/// </summary>
		private object ParseDate(string text)
		{
			DateTime date;
			text = text.Trim();
			if (text == "")
			{
				return null;
			}
			if (DateTime.TryParseExact(text, DisplayFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
				|| DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
			{
				return date;
			}
			return null;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			object current = ParseDate(Text);
			if (!object.Equals(current, lastValue))
			{
				lastValue = current;
				if (ValueChanged != null)
				{
					ValueChanged(this, EventArgs.Empty);
				}
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// A check box. CheckedValue is Checked as an object.
	/// </summary>
	public class UltraCheckEditor : CheckBox
	{
		/// <summary>
		/// Checked as an object; null and DBNull uncheck.
		/// </summary>
		public object CheckedValue
		{
			get
			{
				return Checked;
			}
			set
			{
				Checked = value != null && value != DBNull.Value && Convert.ToBoolean(value);
			}
		}
	}

	/// <summary>
	/// A row of radio buttons, one per item. Value is the checked item's DataValue, or null.
	/// </summary>
	public class UltraOptionSet : Panel, ISupportInitialize
	{
		private OptionSetItems items;
		private List<RadioButton> buttons = new List<RadioButton>();
		private int checkedIndex = -1;
		private int itemSpacingHorizontal;
		private bool updating;

		public UltraOptionSet()
		{
			items = new OptionSetItems(this);
		}

		public Infragistics.Win.Appearance Appearance { get; set; }
		public Color BackColorInternal { get; set; }
		public new UIElementBorderStyle BorderStyle { get; set; }
		public Infragistics.Win.Appearance ItemAppearance { get; set; }
		public bool UseAppStyling { get; set; }
		public DefaultableBoolean UseFlatMode { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }
		public string ValueMember { get; set; }

		/// <summary>
		/// Raised when the checked item changes, by code or by a click.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// The items, one radio button each.
		/// </summary>
		public OptionSetItems Items
		{
			get
			{
				return items;
			}
		}

		/// <summary>
		/// Space between the radio buttons, in pixels.
		/// </summary>
		public int ItemSpacingHorizontal
		{
			get
			{
				return itemSpacingHorizontal;
			}
			set
			{
				itemSpacingHorizontal = value;
				PerformLayout();
			}
		}

		/// <summary>
		/// Index of the checked item; -1 when none. Set before the items are added, it takes
		/// effect when they are.
		/// </summary>
		public int CheckedIndex
		{
			get
			{
				return checkedIndex;
			}
			set
			{
				SetChecked(value);
			}
		}

		/// <summary>
		/// The checked item's DataValue, or null. Setting it checks the item whose DataValue
		/// matches as text; null, DBNull or an unknown value uncheck all.
		/// </summary>
		public object Value
		{
			get
			{
				if (checkedIndex < 0 || checkedIndex >= items.Count)
				{
					return null;
				}
				return items[checkedIndex].DataValue;
			}
			set
			{
				int index = -1;
				if (value != null && value != DBNull.Value)
				{
					for (int i = 0; i < items.Count; i++)
					{
						if (Convert.ToString(items[i].DataValue) == Convert.ToString(value))
						{
							index = i;
							break;
						}
					}
				}
				SetChecked(index);
			}
		}

		internal void AddButtons(ValueListItem[] newItems)
		{
			foreach (ValueListItem item in newItems)
			{
				RadioButton button = new RadioButton();
				button.Text = item.DisplayText;
				button.BackColor = Color.Transparent;
				if (ItemAppearance != null && ItemAppearance.FontData.SizeInPoints > 0)
				{
					button.Font = new Font(button.Font.FontFamily, ItemAppearance.FontData.SizeInPoints);
				}
				button.CheckedChanged += new EventHandler(button_CheckedChanged);
				buttons.Add(button);
				Controls.Add(button);
			}
			ShowChecked();
			PerformLayout();
		}

		private void SetChecked(int index)
		{
			int previous = checkedIndex;
			checkedIndex = index;
			ShowChecked();
			if (index != previous && ValueChanged != null)
			{
				ValueChanged(this, EventArgs.Empty);
			}
		}

		private void ShowChecked()
		{
			updating = true;
			for (int i = 0; i < buttons.Count; i++)
			{
				buttons[i].Checked = i == checkedIndex;
			}
			updating = false;
		}

		private void button_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton button = (RadioButton)sender;
			if (!updating && button.Checked)
			{
				SetChecked(buttons.IndexOf(button));
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			int x = 0;
			foreach (RadioButton button in buttons)
			{
				int width = TextRenderer.MeasureText(button.Text, button.Font).Width + 16;
				button.Bounds = new Rectangle(x, 0, width, ClientSize.Height);
				x += width + itemSpacingHorizontal;
			}
			if (x - itemSpacingHorizontal > Width)
			{
				Width = x - itemSpacingHorizontal;
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// The items of an option set.
	/// </summary>
	public class OptionSetItems
	{
		private UltraOptionSet owner;
		private List<ValueListItem> list = new List<ValueListItem>();

		internal OptionSetItems(UltraOptionSet owner)
		{
			this.owner = owner;
		}

		internal int Count
		{
			get
			{
				return list.Count;
			}
		}

		internal ValueListItem this[int index]
		{
			get
			{
				return list[index];
			}
		}

		/// <summary>
		/// Adds the items, each shown as a radio button.
		/// </summary>
		public void AddRange(ValueListItem[] items)
		{
			list.AddRange(items);
			owner.AddButtons(items);
		}
	}
}
