namespace Bralerio.Shared.VMGold
{
	/// <summary>
	/// The common lookups: branches, countries, states and locations (sub-areas).
	/// </summary>
	public enum LookUpType
	{
		BranchMaster,
		Country,
		State,
		Location
	}
}
