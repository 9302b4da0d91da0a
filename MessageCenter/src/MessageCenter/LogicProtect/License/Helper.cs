namespace MessageCenter.LogicProtect.License
{
	/// <summary>
	/// The licence checks, over the one ILicenseHelper.
	/// </summary>
	public static class Helper
	{
		private static ILicenseHelper helper = new LicenseHelper();

		public static void storeSerial(string serial)
		{
			helper.storeSerial(serial);
		}

		public static string loadSerial()
		{
			return helper.loadSerial();
		}

		public static bool IsValid()
		{
			return helper.IsValid();
		}

		public static bool IsActivated()
		{
			return helper.IsActivated();
		}

		public static int DaysLeft()
		{
			return helper.DaysLeft();
		}

		public static bool IsExpired()
		{
			return helper.IsExpired();
		}

		public static void Activate(string serial, string pass, bool showmessage)
		{
			helper.Activate(serial, pass, showmessage);
		}
	}
}
