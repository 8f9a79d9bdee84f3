using Bralerio.AppServices.IBridge.VMGold;
using Bralerio.Shared;

namespace Bralerio.AppServices.BridgeFactory.VMGold
{
	/// <summary>
	/// Makes the bridge that reads the common lookups.
	/// </summary>
	public class LookUpBridgeFactory
	{
		private readonly DBLibrary dataLibrary;

		/// <summary>
		/// Creates the factory for the data library the bridge will read through.
		/// </summary>
		public LookUpBridgeFactory(DBLibrary dataLibrary)
		{
			this.dataLibrary = dataLibrary;
		}

		/// <summary>
		/// Returns the common lookup bridge.
		/// </summary>
		public ILookUpBridge GetLookUpBridge()
		{
			return new LookUpBridge(dataLibrary);
		}
	}
}
