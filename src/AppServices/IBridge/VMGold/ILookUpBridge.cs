using System.Data;
using Bralerio.Shared.VMGold;

namespace Bralerio.AppServices.IBridge.VMGold
{
	/// <summary>
	/// Reads the common lookups (branches, countries, states, locations).
	/// </summary>
	public interface ILookUpBridge
	{
		/// <summary>
		/// The rows of that lookup.
		/// </summary>
		DataTable LookUpData(LookUpType type);
	}
}
