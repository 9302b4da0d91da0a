using System;
using System.IO;

namespace MessageCenter
{
	public static class NormalizeNaming
	{
		public static string NormalizationFileNameFromArray(string[] filenameitemarray)
		{
			string fileName = string.Empty;
			foreach (string item in filenameitemarray)
			{
				fileName += item;
			}
			foreach (char oldChar in NormalizeNaming._invalidFileNameChars)
			{
				fileName = fileName.Replace(oldChar, '_');
			}
			return fileName;
		}

		private static char[] _invalidFileNameChars = Path.GetInvalidFileNameChars();

		private static char[] _invalidPathChars = Path.GetInvalidPathChars();
	}
}
