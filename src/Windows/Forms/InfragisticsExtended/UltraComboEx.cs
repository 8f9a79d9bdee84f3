using System;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
	/// <summary>
	/// The company's combo: raises ValueChangedEx whenever ValueChanged is raised.
	/// </summary>
	public class UltraComboEx : Infragistics.Win.UltraWinGrid.UltraCombo
	{
		public delegate void ValueChangedExHandler(object sender, EventArgs e);

		/// <summary>
		/// Raised with every ValueChanged.
		/// </summary>
		public event ValueChangedExHandler ValueChangedEx;

		protected override void OnValueChanged(EventArgs e)
		{
			base.OnValueChanged(e);
			if (ValueChangedEx != null)
			{
				ValueChangedEx(this, e);
			}
		}
	}
}
