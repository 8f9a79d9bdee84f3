using System;
using Bralerio.AppServices.IBridge.VMGold;
using Bralerio.Shared;
using Bralerio.Shared.VMGold.MI;

namespace Bralerio.AppServices.BridgeFactory.VMGold.MI
{
	/// <summary>
	/// Makes the bridge of an MI data-entry master.
	/// </summary>
	public static class MIDEMasterBridgeFactory
	{
		/// <summary>
		/// Returns the bridge that reads and writes that master through the data library.
		/// </summary>
		public static IDEMasterBridgeExtended GetDEMasterBridgeExtended(DBLibrary dataLibrary, MIDEMaster master)
		{
			switch (master)
			{
				case MIDEMaster.Agency:
					return new DEMasterBridge(dataLibrary, master, "Agency", "AgenID");
				case MIDEMaster.CommissionBill:
					return new DEMasterBridge(dataLibrary, master, "CommissionBill", "CommBillID");
				case MIDEMaster.NAV:
					return new DEMasterBridge(dataLibrary, master, "NAV", "NAVID");
				case MIDEMaster.Rider:
					return new DEMasterBridge(dataLibrary, master, "Rider", "RideID");
				case MIDEMaster.DEFundMaster:
					return new DEMasterBridge(dataLibrary, master, "FundMaster", "FundID");
				default:
					throw new ArgumentOutOfRangeException("master", master, "No such master.");
			}
		}
	}
}
