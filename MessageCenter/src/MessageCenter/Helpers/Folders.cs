using System;
using System.IO;

namespace MessageCenter.Helpers
{
	public static class Folders
	{
		public static string GetDataFolder()
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MessageExport");
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// A new unique path in the temporary folder (not created).
		/// </summary>
		public static string GetTemp()
		{
			return Path.Combine(Path.GetTempPath(), "MessageExport_" + Guid.NewGuid().ToString("N"));
		}

		public static void Delete(string path, bool recursive)
		{
			try
			{
				if (Directory.Exists(path))
				{
					Directory.Delete(path, recursive);
				}
				else if (File.Exists(path))
				{
					File.Delete(path);
				}
			}
			catch (IOException)
			{
			}
		}
	}
}
