namespace Bralerio.Windows.Forms
{
	/// <summary>
	/// How one of the company's composite controls is shown.
	/// </summary>
	public enum ControlDisplayStyle
	{
		Normal
	}
}
