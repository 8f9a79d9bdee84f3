using System.Data;
using Bralerio.Shared;
using Bralerio.Shared.VMGold.MI;

namespace Bralerio.AppServices.IBridge.VMGold.MI
{
	/// <summary>
	/// Reads the MI lookups (insurers, agencies, funds, fund categories).
	/// </summary>
	public interface ILookUpBridge
	{
		/// <summary>
		/// The rows of a lookup that takes no parameters.
		/// </summary>
		DataTable LookUpData(MILookUpType type);

		/// <summary>
		/// The rows of a lookup, filtered by the parameters it reads by name.
		/// </summary>
		DataTable LookUpData(MILookUpType type, DBParameters parameters);
	}
}
