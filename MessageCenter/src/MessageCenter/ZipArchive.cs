/*
 * Wraps one Xceed zip component bound to a single archive file. Instances come only from Assign,
 * which builds the component with fixed defaults (every file, paths preserved, medium compression,
 * empty password) and sets the archive name. Operations write FilesToProcess, BasePath or
 * ProcessSubfolders on that shared component before running, so a setting left by one call applies
 * to the next unless overwritten. Extract, AddFile, DeleteFiles and AddFolder log a failing result
 * code and return false.
 */
using System;
using XceedZipLib;
using System.IO;
using MessageCenter.Helpers;

namespace MessageCenter
{
	public class ZipArchive
	{
		private XceedZip xceedZip;

		private ZipArchive()
		{
			using (Log log = new Log("")) {
				xceedZip = new XceedZipClass();
				xceedZip.License("<XCEED-ZIP-LICENSE-KEY>");
				xceedZip.PreservePaths = true;
				xceedZip.RequiredFileAttributes = xcdFileAttributes.xfaNone;
				xceedZip.FilesToProcess = "*";
				xceedZip.FilesToExclude = string.Empty;
				xceedZip.MinDateToProcess = new DateTime(1900, 1, 1);
				xceedZip.MaxDateToProcess = new DateTime(9998, 12, 31);
				xceedZip.MinSizeToProcess = 0;
				xceedZip.MaxSizeToProcess = 0;
				xceedZip.SplitSize = 0;
				xceedZip.SkipIfExisting = false;
				xceedZip.SkipIfNotExisting = false;
				xceedZip.SkipIfOlderDate = false;
				xceedZip.SkipIfOlderVersion = false;
				xceedZip.ExtraHeaders = xcdExtraHeader.xehNone;
				xceedZip.TempFolder = string.Empty;
				xceedZip.UseTempFile = true;

				// Set through the wrapper properties so CompressionLevel goes through its enum
				// mapping.
				Password = string.Empty;
				CompressionLevel = ZipCompressLevel.Medium;
				ProcessSubfolders = true;
			}
		}

		public string Password
		{
			get { return xceedZip.EncryptionPassword; }
			set { xceedZip.EncryptionPassword = value; }
		}

		/// <summary>
		/// Maps between the two enums; an unknown value in either direction becomes High. Example:
		/// setting Medium stores xclMedium and reading it back yields Medium.
		/// </summary>
		public ZipCompressLevel CompressionLevel
		{
			get
			{
				switch (xceedZip.CompressionLevel) {
					case xcdCompressionLevel.xclNone:
						return ZipCompressLevel.None;
					case xcdCompressionLevel.xclLow:
						return ZipCompressLevel.Low;
					case xcdCompressionLevel.xclMedium:
						return ZipCompressLevel.Medium;
					case xcdCompressionLevel.xclHigh:
					default:
						return ZipCompressLevel.High;
				}
			}
			set
			{
				switch (value) {
					case ZipCompressLevel.None:
						xceedZip.CompressionLevel = xcdCompressionLevel.xclNone;
						break;
					case ZipCompressLevel.Low:
						xceedZip.CompressionLevel = xcdCompressionLevel.xclLow;
						break;
					case ZipCompressLevel.Medium:
						xceedZip.CompressionLevel = xcdCompressionLevel.xclMedium;
						break;
					case ZipCompressLevel.High:
					default:
						xceedZip.CompressionLevel = xcdCompressionLevel.xclHigh;
						break;
				}
			}
		}

		/// <summary>
		/// Extract, AddFile, DeleteFiles and AddFolder each overwrite this flag, so a value set
		/// here lasts only until the next such call.
		/// </summary>
		public bool ProcessSubfolders
		{
			get { return xceedZip.ProcessSubfolders; }
			set { xceedZip.ProcessSubfolders = value; }
		}

		/// <summary>
		/// Create new archive or set associated file.
		/// </summary>
		/// <param name="file">Path to file.</param>
		/// <param name="do_overwrite">TRUE into existing file to overwrite.</param>
		/// <returns></returns>
		public static ZipArchive Assign(string file, bool do_overwrite)
		{
			// An existing file is deleted only when do_overwrite is true; an IOException there is
			// logged and the name is still assigned. Otherwise the existing file is assigned as it
			// is.
			using (Log log = new Log("Assign")) {
				ZipArchive zip = new ZipArchive();

				if (File.Exists(file)) {
					if (do_overwrite) {
						try {
							File.Delete(file);
						}
						catch (IOException ex) {
							log.Warning(ex.ToString());
						}
					}
				}

				zip.xceedZip.ZipFilename = file;
				zip.xceedZip.FilesToExclude = string.Empty;

				return zip;
			}
		}

		/// <summary>
		/// Extracts content from an existing archive.
		/// </summary>
		/// <param name="src">Files to extract as space separated string.</param>
		/// <param name="dest_folder">Destination absolute path.</param>
		/// <param name="recursive">Extract inner subfolders.</param>
		/// <returns></returns>
		public bool Extract(string src, string dest_folder, bool recursive)
		{
			using (Log log = new Log("Extract")) {
				xceedZip.FilesToProcess = src;
				xceedZip.UnzipToFolder = dest_folder;
				xceedZip.ProcessSubfolders = recursive;

				xcdError rc = xceedZip.Unzip();

				// Any result other than xerSuccess is logged by its enum name and reported as
				// false.
				if (rc != xcdError.xerSuccess) {
					log.Warning(rc.ToString());
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Extracts content from an existing archive.
		/// </summary>
		/// <param name="src">File to extract.</param>
		/// <param name="dest_folder">Destination absolute path.</param>
		/// <returns></returns>
		public bool Extract(string src, string dest_folder)
		{
			return Extract(src, dest_folder, true);
		}

		public bool AddFile(string src, bool preserve_path)
		{
			using (Log log = new Log("AddFile")) {
				// The name is cleaned with the invalid file-name characters plus '#', each
				// replaced by '_', and the cleaned string is what the component receives.
				string invalidChars = new string(Path.GetInvalidFileNameChars()) + '#';

				src = ExportProfileHelper.ValidateName(src, invalidChars.ToCharArray(), '_');

				// With preserve_path the whole string is the file spec and BasePath is cleared;
				// otherwise BasePath takes the directory part and only the file name is passed.
				if (preserve_path) {
					xceedZip.BasePath = string.Empty;
					xceedZip.FilesToProcess = src;
				}
				else {
					xceedZip.BasePath = Path.GetDirectoryName(src);
					xceedZip.FilesToProcess = Path.GetFileName(src);
				}
				xceedZip.ProcessSubfolders = false;

				xcdError rc = xceedZip.Zip();

				if (rc != xcdError.xerSuccess) {
					log.Warning(rc.ToString());
					return false;
				}

				return true;
			}
		}

		public bool AddFile(string src)
		{
			return AddFile(src, true);
		}

		public bool DeleteFiles(string src)
		{
			using (Log log = new Log("DeleteFiles")) {
				// BasePath is cleared and subfolder processing turned on, unlike in AddFile.
				xceedZip.BasePath = string.Empty;
				xceedZip.FilesToProcess = src;
				xceedZip.ProcessSubfolders = true;

				xcdError rc = xceedZip.RemoveFiles();

				if (rc != xcdError.xerSuccess) {
					log.Warning(rc.ToString());
					return false;
				}

				return true;
			}
		}

		public bool AddFolder(string src, bool recursive)
		{
			using (Log log = new Log("AddFolder")) {
				// Only invalid path characters are replaced here; '#' is kept, unlike in AddFile.
				src = ExportProfileHelper.ValidateName(src, Path.GetInvalidPathChars(), '_');

				// The folder becomes BasePath and '*' the spec, so all files in it are zipped;
				// recursive decides whether subfolders go too.
				xceedZip.BasePath = src;
				xceedZip.FilesToProcess = "*";
				xceedZip.ProcessSubfolders = recursive;

				xcdError rc = xceedZip.Zip();

				if (rc != xcdError.xerSuccess) {
					log.Warning(rc.ToString());
					return false;
				}

				return true;
			}
		}

		public bool AddFolder(string src)
		{
			return AddFolder(src, true);
		}

		/// <summary>
		/// Lists the archive, then normalizes src before comparing: two Cyrillic letters become
		/// '_', 'é' becomes 'e', and invalid path characters plus '#' become '_'. The match is an
		/// exact, case-sensitive comparison with each item's Filename; a failed listing yields
		/// false.
		/// </summary>
		public bool FileExists(string src)
		{
			object contents = new object();
			xcdError rc = xceedZip.GetZipContents(ref contents, xcdContentsFormat.xcfCollection);

			src = src.Replace('ґ', '_');
			src = src.Replace('і', '_');
			src = src.Replace('é', 'e');
			
			string invalidChars = new string(Path.GetInvalidPathChars()) + '#';
			src = ExportProfileHelper.ValidateName(src, invalidChars.ToCharArray(), '_');

			if (rc == xcdError.xerSuccess) {
				XceedZipItems items = contents as XceedZipItems;
				foreach (XceedZipItem item in items) {
					if (item.Filename == src) {
						return true;
					}
				}
			}

			return false;
		}
	}
}
