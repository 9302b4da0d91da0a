namespace MessageCenter.Helpers
{
	public static class BaseTypes
	{
		public const string FILENAME_PROFILES = "profiles.xml";
	}
}
