namespace Bralerio.Shared.VMGold.Common
{
	/// <summary>
	/// A postal address as the address box shows it. The IDs are 0 where nothing is picked.
	/// </summary>
	public class Address
	{
		public string Line1 = "";
		public string Line2 = "";
		public string Line3 = "";
		public string Line4 = "";
		public string City = "";
		public string StateOther = "";
		public string PIN = "";
		public int CountryID;
		public int StateID;
		public int LocationID;
	}
}
