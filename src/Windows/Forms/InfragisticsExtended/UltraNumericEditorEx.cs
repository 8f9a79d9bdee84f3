namespace Bralerio.Windows.Forms.InfragisticsExtended
{
	/// <summary>
	/// The company's numeric editor.
	/// </summary>
	public class UltraNumericEditorEx : Infragistics.Win.UltraWinEditors.UltraNumericEditor
	{
	}
}
