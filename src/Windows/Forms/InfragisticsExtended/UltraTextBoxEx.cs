using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
	/// <summary>
	/// The company's text box. Value is its text.
	/// </summary>
	public class UltraTextBoxEx : TextBox, ISupportInitialize
	{
		public Infragistics.Win.Appearance Appearance { get; set; }
		public UltraTextBoxInputType InputType { get; set; }

		/// <summary>
		/// The text, as an object; setting it shows Convert.ToString(value).
		/// </summary>
		public object Value
		{
			get
			{
				return Text;
			}
			set
			{
				Text = Convert.ToString(value);
			}
		}

		/// <summary>
		/// The scroll bars of a multi-line box.
		/// </summary>
		public ScrollBars Scrollbars
		{
			get
			{
				return ScrollBars;
			}
			set
			{
				ScrollBars = value;
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
