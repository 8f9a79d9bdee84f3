namespace Bralerio.Windows.Forms.InfragisticsExtended
{
	/// <summary>
	/// The kind of text a text box is meant for.
	/// </summary>
	public enum UltraTextBoxInputType
	{
		Normal,
		All,
		Name
	}
}
