/*
 * Stores and loads a serial, reports license state and days left, and activates from a serial and
 * a password.
 */
namespace MessageCenter.LogicProtect
{
	public interface ILicenseHelper
	{
		void storeSerial(string serial);
		string loadSerial();
		bool IsValid();
		bool IsActivated();
		int DaysLeft();
		bool IsExpired();
		void Activate(string serial, string pass, bool showmessage);
	}
}
