namespace Bralerio.Shared.VMGold.MI
{
	/// <summary>
	/// The masters the MI data-entry screens maintain.
	/// </summary>
	public enum MIDEMaster
	{
		Agency,
		CommissionBill,
		NAV,
		Rider,
		DEFundMaster
	}
}
