using System;
using System.Configuration;
using System.Globalization;
using System.Windows.Forms;
using Bralerio.Shared;
using Bralerio.Windows.Forms.VMGold.BaseForm;

namespace Bralerio.Windows.Forms.VMGold.MI
{
	/// <summary>
	/// Starts one screen on the configured database as the user of the settings.
	/// </summary>
	public static class Program
	{
		private const string Usage = "Usage: VMGold.MI.exe <Agency|CommissionBill|NAVEntry|Rider|ULIPFundMaster>\n"
			+ "       VMGold.MI.exe NAVEntry <InsuID> <FundID> <NAVDate> <NAV>   (the NAV-calendar dialog)";

		[STAThread]
		public static int Main(string[] args)
		{
			BaseDataEntryForm form = CreateForm(args);
			if (form == null)
			{
				Console.Error.WriteLine(Usage);
				return 1;
			}
			form.DataLibrary = new DBLibrary(ConfigurationManager.ConnectionStrings["VMGold"].ConnectionString);
			// There is no sign-in here: the user and the preferences come from the settings.
			form.ApplicationUser = new ApplicationUser();
			form.ApplicationUser.UserID = Convert.ToInt32(ConfigurationManager.AppSettings["UserID"]);
			foreach (string name in new string[] { "DefaultCity", "DefaultCountry", "DefaultState" })
				form.ApplicationUser.Preferences.CommonPreferences[name] = ConfigurationManager.AppSettings[name];
			Application.Run(form);
			return 0;
		}

		/// <summary>
		/// The screen that the arguments name; null for a missing or unknown name. NAVEntry with
		/// four more arguments is the NAV-calendar dialog.
		/// </summary>
		public static BaseDataEntryForm CreateForm(string[] args)
		{
			BaseDataEntryForm form = null;
			if (args.Length == 5 && args[0] == "NAVEntry")
			{
				NAVEntry calendar = new NAVEntry();
				calendar.IsNavCalendar = true;
				calendar.UsePaging = false;
				calendar.InsuID = Convert.ToInt32(args[1]);
				calendar.FundID = Convert.ToInt32(args[2]);
				calendar.NAVDate = args[3];
				calendar.NAV = Convert.ToDecimal(args[4], CultureInfo.InvariantCulture);
				form = calendar;
			}
			else if (args.Length == 1)
			{
				switch (args[0])
				{
					case "Agency": form = new Agency(); break;
					case "CommissionBill": form = new CommissionBill(); break;
					case "NAVEntry": form = new NAVEntry(); break;
					case "Rider": form = new Rider(); break;
					case "ULIPFundMaster": form = new ULIPFundMaster(); break;
				}
			}
			return form;
		}
	}
}
