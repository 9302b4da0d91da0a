using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MessageCenter.Helpers;

namespace MessageCenter.LogicProtect
{
	/// <summary>
	/// Trial of TRIAL_DAYS days from the first run (recorded in the data folder); activated only when the licence server accepts the serial.
	/// </summary>
	public class LicenseHelper : ILicenseHelper
	{
		private const int TRIAL_DAYS = 30;
		private const string FILENAME_TRIAL = "trial.dat";
		private const string FILENAME_SERIAL = "serial.dat";
		private const string DATE_FORMAT = "yyyy-MM-dd";

		private bool m_activated = false;

		public void storeSerial(string serial)
		{
			File.WriteAllText(Path.Combine(Folders.GetDataFolder(), FILENAME_SERIAL), serial);
		}

		public string loadSerial()
		{
			string path = Path.Combine(Folders.GetDataFolder(), FILENAME_SERIAL);
			return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
		}

		public bool IsValid()
		{
			return IsActivated() || !IsExpired();
		}

		public bool IsActivated()
		{
			return m_activated;
		}

		public int DaysLeft()
		{
			string path = Path.Combine(Folders.GetDataFolder(), FILENAME_TRIAL);
			if (!File.Exists(path))
			{
				File.WriteAllText(path, DateTime.Today.ToString(DATE_FORMAT, CultureInfo.InvariantCulture));
			}
			DateTime firstRun;
			if (!DateTime.TryParseExact(File.ReadAllText(path).Trim(), DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out firstRun) || firstRun > DateTime.Today)
			{
				return 0; // a record that can't be read or lies in the future: no trial
			}
			return Math.Max(0, TRIAL_DAYS - (DateTime.Today - firstRun).Days);
		}

		public bool IsExpired()
		{
			return DaysLeft() <= 0;
		}

		public void Activate(string serial, string pass, bool showmessage)
		{
			string message;
			m_activated = Stubs.LicenseServer.Activate(serial, pass, out message);
			if (showmessage)
			{
				XtraMessageBox.Show(message, "Activation", MessageBoxButtons.OK, m_activated ? MessageBoxIcon.Information : MessageBoxIcon.Exclamation);
			}
		}
	}
}
