// Stand-in for the vendor's licence (activation) server, which cannot be reached from here:
// it refuses every activation, so the program stays in its trial.
namespace Stubs
{
	public static class LicenseServer
	{
		public static bool Activate(string serial, string pass, out string message)
		{
			if (string.IsNullOrEmpty(serial))
			{
				message = "Activation refused: no serial number was given.";
			}
			else
			{
				message = "Activation refused: the licence server does not accept the serial number \"" + serial + "\" (the server is not available to this build).";
			}
			return false;
		}
	}
}
