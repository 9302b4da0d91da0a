using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Redemption;

namespace MessageCenter.Helpers
{
	public static class ExportProfileHelper
	{
		public static string ValidateName(string name, char[] invalidChars)
		{
			return ValidateName(name, invalidChars, null);
		}

		/// <summary>
		/// Replaces each invalid char by the replacement char, or removes it when there is none.
		/// </summary>
		public static string ValidateName(string name, char[] invalidChars, char? replacement)
		{
			StringBuilder sb = new StringBuilder(name.Length);
			foreach (char c in name)
			{
				if (Array.IndexOf(invalidChars, c) < 0)
				{
					sb.Append(c);
				}
				else if (replacement.HasValue)
				{
					sb.Append(replacement.Value);
				}
			}
			return sb.ToString();
		}

		public static string GetFileName(string path, ActionForExistedFiles action)
		{
			if (!File.Exists(path) || ActionForExistedFiles.Rewrite == action)
			{
				return path;
			}
			if (ActionForExistedFiles.Ask == action)
			{
				DialogResult dialogResult = XtraMessageBox.Show("File " + path + " already exists.\r\nDo you want to overwrite this file?\r\nNo to create new file with different name", "Export delegator", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (DialogResult.Yes == dialogResult)
				{
					return path;
				}
			}
			int num = 1;
			while (true)
			{
				string text = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + "_(" + num.ToString("0)") + Path.GetExtension(path));
				if (!File.Exists(text))
				{
					return text;
				}
				num++;
			}
		}

		/// <summary>
		/// The path is the file's final place in the output folder, whatever the compress method: the same rules apply.
		/// </summary>
		public static string GetFileName(string path, ActionForExistedFiles action, CompressZipMethod compressMethod)
		{
			return GetFileName(path, action);
		}

		/// <summary>
		/// Saves the inline images next to the HTML file (into "name_files"), points their "cid:" sources at them.
		/// </summary>
		/// <returns>The saved files.</returns>
		public static List<string> ReplaceImgSrc(string htmlFile, RDOAttachments attachments)
		{
			List<string> files = new List<string>();
			string folderName = Path.GetFileNameWithoutExtension(htmlFile) + "_files";
			string folder = Path.Combine(Path.GetDirectoryName(htmlFile), folderName);
			string html = File.ReadAllText(htmlFile);
			for (int i = 1; i <= attachments.Count; i++)
			{
				RDOAttachment attachment = attachments.Item(i);
				if (IsEmbeded(attachment))
				{
					Directory.CreateDirectory(folder);
					string file = Path.Combine(folder, attachment.FileName);
					attachment.SaveAsFile(file);
					html = html.Replace("cid:" + attachment.ContentID, folderName + "/" + attachment.FileName);
					files.Add(file);
				}
			}
			File.WriteAllText(htmlFile, html);
			return files;
		}

		public static bool IsEmbeded(RDOAttachment attachment)
		{
			return !string.IsNullOrEmpty(attachment.ContentID);
		}

		public static bool CanStoreAttachmentsInFormat(ExportFormat format)
		{
			return ExportFormat.MSG == format || ExportFormat.EML == format || ExportFormat.MHT == format;
		}
	}
}
