namespace Bralerio.Windows.Forms.VMGold.BaseForm
{
	/// <summary>
	/// The mode of a data-entry screen. Each screen switches on its own names, so Modify is Edit
	/// and Browse and ReadOnly are View.
	/// </summary>
	public enum Mode
	{
		Add,
		Edit,
		View,
		Modify = Edit,
		Browse = View,
		ReadOnly = View
	}
}
