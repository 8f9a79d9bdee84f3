using Bralerio.AppServices.IBridge.VMGold.MI;
using Bralerio.Shared;

namespace Bralerio.AppServices.BridgeFactory.VMGold.MI
{
	/// <summary>
	/// Makes the bridge that reads the MI lookups.
	/// </summary>
	public class LookUpBridgeFactory
	{
		/// <summary>
		/// Returns the MI lookup bridge reading through that data library.
		/// </summary>
		public ILookUpBridge GetLookUpBridge(DBLibrary dataLibrary)
		{
			return new LookUpBridge(dataLibrary);
		}
	}
}
