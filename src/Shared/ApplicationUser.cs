using System.Collections.Generic;

namespace Bralerio.Shared
{
	/// <summary>
	/// The signed-in user of a screen: the ID stamped on saved rows and the user's preferences.
	/// </summary>
	public class ApplicationUser
	{
		public int UserID;
		public UserPreferences Preferences = new UserPreferences();
	}

	public class UserPreferences
	{
		public PreferenceCollection CommonPreferences = new PreferenceCollection();
	}

	public class PreferenceCollection : Dictionary<string, object>
	{
		/// <summary>
		/// The preference of that name, or null when it is not set.
		/// </summary>
		public object Item(string name)
		{
			object value;
			TryGetValue(name, out value);
			return value;
		}
	}
}
