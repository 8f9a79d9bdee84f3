// Stand-in for the Infragistics.Win shared types (Appearance, DefaultableBoolean and friends),
// written from the calls in the five screens. Looks are stored, not drawn.
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// Colours, alignment and font of a control, as the designer sets them. Stored only.
	/// </summary>
	public class Appearance
	{
		private FontData fontData = new FontData();

		public Color BackColor { get; set; }
		public Color BackColorDisabled { get; set; }
		public Color BorderColor { get; set; }
		public Color ForeColorDisabled { get; set; }
		public string TextHAlignAsString { get; set; }

		/// <summary>
		/// The font settings of the appearance.
		/// </summary>
		public FontData FontData
		{
			get
			{
				return fontData;
			}
		}
	}

	/// <summary>
	/// Font settings of an appearance. Stored only.
	/// </summary>
	public class FontData
	{
		public string BoldAsString { get; set; }
		public string Name { get; set; }
		public float SizeInPoints { get; set; }
	}

	/// <summary>
	/// A boolean that may be left to its default.
	/// </summary>
	public enum DefaultableBoolean
	{
		Default,
		True,
		False
	}

	/// <summary>
	/// How an editor is drawn. Stored only.
	/// </summary>
	public enum EmbeddableElementDisplayStyle
	{
		Default,
		Standard
	}

	/// <summary>
	/// Border style of an element. Stored only.
	/// </summary>
	public enum UIElementBorderStyle
	{
		None,
		Solid
	}

	/// <summary>
	/// One item of a value list: the value it stands for and the text shown.
	/// </summary>
	public class ValueListItem
	{
		public object DataValue { get; set; }
		public string DisplayText { get; set; }
	}
}
