namespace Bralerio.Shared.VMGold.MI
{
	/// <summary>
	/// The lookups of the MI module.
	/// </summary>
	public enum MILookUpType
	{
		Insurer,
		InsurerName,
		Agency,
		InsurerWiseFund,
		FundCategory
	}
}
