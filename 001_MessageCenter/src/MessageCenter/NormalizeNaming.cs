using System;
using System.IO;

namespace MessageCenter
{
	public static class NormalizeNaming
	{
		public static string NormalizationFileNameFromArray(string[] filenameitemarray)
		{
			string text = string.Empty;
			foreach (string text2 in filenameitemarray)
			{
				text += text2;
			}
			foreach (char oldChar in NormalizeNaming._invalidFileNameChars)
			{
				text = text.Replace(oldChar, '_');
			}
			return text;
		}

		private static char[] _invalidFileNameChars = Path.GetInvalidFileNameChars();

		private static char[] _invalidPathChars = Path.GetInvalidPathChars();
	}
}
