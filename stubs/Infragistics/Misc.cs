// Stand-in for the Infragistics.Win.Misc controls (label, group box, button), written from the
// calls in the five screens. Looks are stored, not drawn.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A label.
	/// </summary>
	public class UltraLabel : Label
	{
		public Infragistics.Win.Appearance Appearance { get; set; }
		public DefaultableBoolean UseFlatMode { get; set; }
		public Size ImageSize { get; set; }
	}

	/// <summary>
	/// A group box.
	/// </summary>
	public class UltraGroupBox : GroupBox, ISupportInitialize
	{
		public Infragistics.Win.Appearance Appearance { get; set; }
		public GroupBoxBorderStyle BorderStyle { get; set; }
		public GroupBoxCaptionAlignment CaptionAlignment { get; set; }
		public Infragistics.Win.Appearance HeaderAppearance { get; set; }
		public UIElementBorderStyle HeaderBorderStyle { get; set; }
		public GroupBoxViewStyle ViewStyle { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// A push button.
	/// </summary>
	public class UltraButton : Button
	{
	}

	/// <summary>
	/// Border style of a group box. Stored only.
	/// </summary>
	public enum GroupBoxBorderStyle
	{
		Group2,
		RectangularEtched,
		RectangularSolid,
		RoundedSolid
	}

	/// <summary>
	/// View style of a group box. Stored only.
	/// </summary>
	public enum GroupBoxViewStyle
	{
		Office2003
	}

	/// <summary>
	/// Where a group box's caption sits. Stored only.
	/// </summary>
	public enum GroupBoxCaptionAlignment
	{
		Near,
		Center
	}
}
