/*
 * Each overload passes its arguments unchanged to the matching
 * System.Windows.Forms.MessageBox.Show overload, which blocks until the user closes the box.
 */
using System.Windows.Forms;

namespace Bralerio.Windows.Forms.InfragisticsExtended
{
	/// <summary>
	/// The company's message box; returns the button pressed.
	/// </summary>
	public static class UltraMessageBox
	{
		/// <summary>
		/// Uses an empty caption, an OK button only and no icon, so it always returns
		/// DialogResult.OK.
		/// </summary>
		public static DialogResult Show(string text)
		{
			return MessageBox.Show(text);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return MessageBox.Show(text, caption, buttons, icon, defaultButton);
		}
	}
}
