// Stand-in for Xceed Zip (XceedZipLib, the Xceed Zip Compression Library): the members ZipArchive uses, doing the work
// with SharpZipLib — password (ZipCrypto), compression level, base path and subfolders, adding to an existing archive,
// listing, removal and extraction. Entry names are relative to BasePath ('/' separators).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;

namespace XceedZipLib
{
    public enum xcdError { xerSuccess = 0, xerNothingToDo, xerNotAZipFile, xerReadZipFile, xerWriteZipFile }
    public enum xcdCompressionLevel { xclNone = 0, xclLow = 1, xclMedium = 6, xclHigh = 9 }
    public enum xcdFileAttributes { xfaNone = 0 }
    public enum xcdExtraHeader { xehNone = 0 }
    public enum xcdContentsFormat { xcfCollection = 0 }

    public interface XceedZip
    {
        void License(string license);
        string ZipFilename { get; set; }
        string BasePath { get; set; }
        string FilesToProcess { get; set; }
        string FilesToExclude { get; set; }
        string UnzipToFolder { get; set; }
        string EncryptionPassword { get; set; }
        xcdCompressionLevel CompressionLevel { get; set; }
        bool ProcessSubfolders { get; set; }
        bool PreservePaths { get; set; }
        xcdFileAttributes RequiredFileAttributes { get; set; }
        DateTime MinDateToProcess { get; set; }
        DateTime MaxDateToProcess { get; set; }
        int MinSizeToProcess { get; set; }
        int MaxSizeToProcess { get; set; }
        int SplitSize { get; set; }
        bool SkipIfExisting { get; set; }
        bool SkipIfNotExisting { get; set; }
        bool SkipIfOlderDate { get; set; }
        bool SkipIfOlderVersion { get; set; }
        xcdExtraHeader ExtraHeaders { get; set; }
        string TempFolder { get; set; }
        bool UseTempFile { get; set; }
        xcdError Zip();
        xcdError Unzip();
        xcdError RemoveFiles();
        xcdError GetZipContents(ref object contents, xcdContentsFormat format);
    }

    public class XceedZipItem
    {
        public string Filename { get; set; }
    }

    public class XceedZipItems : List<XceedZipItem> { }

    public class XceedZipClass : XceedZip
    {
        public void License(string license) { }
        public string ZipFilename { get; set; } = "";
        public string BasePath { get; set; } = "";
        public string FilesToProcess { get; set; } = "";
        public string FilesToExclude { get; set; } = "";
        public string UnzipToFolder { get; set; } = "";
        public string EncryptionPassword { get; set; } = "";
        public xcdCompressionLevel CompressionLevel { get; set; } = xcdCompressionLevel.xclMedium;
        public bool ProcessSubfolders { get; set; }
        public bool PreservePaths { get; set; } = true;
        public xcdFileAttributes RequiredFileAttributes { get; set; }
        public DateTime MinDateToProcess { get; set; }
        public DateTime MaxDateToProcess { get; set; }
        public int MinSizeToProcess { get; set; }
        public int MaxSizeToProcess { get; set; }
        public int SplitSize { get; set; }
        public bool SkipIfExisting { get; set; }
        public bool SkipIfNotExisting { get; set; }
        public bool SkipIfOlderDate { get; set; }
        public bool SkipIfOlderVersion { get; set; }
        public xcdExtraHeader ExtraHeaders { get; set; }
        public string TempFolder { get; set; } = "";
        public bool UseTempFile { get; set; } = true;

        private string Password => string.IsNullOrEmpty(EncryptionPassword) ? null : EncryptionPassword;
        private IEnumerable<string> Specs => (FilesToProcess ?? "").Split('|', '\r', '\n').Select(s => s.Trim()).Where(s => s.Length > 0);

        public xcdError Zip()
        {
            return Run(() =>
            {
                Dictionary<string, string> files = new Dictionary<string, string>();
                string basePath = (BasePath ?? "").TrimEnd('/', '\\');
                foreach (string spec in Specs)
                {
                    string full = Path.Combine(basePath, spec);
                    bool isDir = Directory.Exists(full);
                    foreach (string f in Directory.GetFiles(isDir ? full : Path.GetDirectoryName(full), isDir ? "*" : Path.GetFileName(full), ProcessSubfolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
                        files[(!PreservePaths ? Path.GetFileName(f) : basePath.Length > 0 ? f.Substring(basePath.Length + 1) : f.Substring(Path.GetPathRoot(f).Length)).Replace('\\', '/')] = f;
                }
                if (files.Count == 0) return xcdError.xerNothingToDo;
                string temp = Path.Combine(string.IsNullOrEmpty(TempFolder) ? Path.GetDirectoryName(Path.GetFullPath(ZipFilename)) : TempFolder, Guid.NewGuid().ToString("N") + ".tmp");
                using (ZipOutputStream zout = new ZipOutputStream(File.Create(temp)) { Password = Password })
                {
                    zout.SetLevel((int)CompressionLevel);
                    if (File.Exists(ZipFilename))
                        using (ZipFile zip = new ZipFile(ZipFilename) { Password = Password })
                            foreach (ZipEntry e in zip)
                                if (e.IsFile && !files.ContainsKey(e.Name))
                                    using (Stream s = zip.GetInputStream(e)) Put(zout, e.Name, e.DateTime, e.Size, s);
                    foreach (KeyValuePair<string, string> f in files)
                        using (Stream s = File.OpenRead(f.Value)) Put(zout, f.Key, File.GetLastWriteTime(f.Value), s.Length, s);
                }
                File.Delete(ZipFilename);
                File.Move(temp, ZipFilename);
                return xcdError.xerSuccess;
            });
        }

        public xcdError Unzip()
        {
            return Run(() =>
            {
                int count = 0;
                using (ZipFile zip = new ZipFile(ZipFilename) { Password = Password })
                    foreach (ZipEntry e in zip)
                        if (e.IsFile && Matches(e.Name))
                        {
                            string target = Path.Combine(UnzipToFolder, PreservePaths ? e.Name : Path.GetFileName(e.Name));
                            Directory.CreateDirectory(Path.GetDirectoryName(target));
                            using (Stream s = zip.GetInputStream(e)) using (FileStream f = File.Create(target)) s.CopyTo(f);
                            count++;
                        }
                return count > 0 ? xcdError.xerSuccess : xcdError.xerNothingToDo;
            });
        }

        public xcdError RemoveFiles()
        {
            return Run(() =>
            {
                using (ZipFile zip = new ZipFile(ZipFilename))
                {
                    List<ZipEntry> found = zip.Cast<ZipEntry>().Where(e => e.IsFile && Matches(e.Name)).ToList();
                    if (found.Count == 0) return xcdError.xerNothingToDo;
                    zip.BeginUpdate();
                    found.ForEach(zip.Delete);
                    zip.CommitUpdate();
                }
                return xcdError.xerSuccess;
            });
        }

        public xcdError GetZipContents(ref object contents, xcdContentsFormat format)
        {
            XceedZipItems items = new XceedZipItems();
            xcdError rc = Run(() =>
            {
                using (ZipFile zip = new ZipFile(ZipFilename))
                    foreach (ZipEntry e in zip)
                        if (e.IsFile) items.Add(new XceedZipItem { Filename = e.Name.Replace('/', Path.DirectorySeparatorChar) });
                return xcdError.xerSuccess;
            });
            contents = items;
            return rc;
        }

        /// <summary>An entry matches a spec by its path (wildcards * and ?), or with ProcessSubfolders by its file name too.</summary>
        private bool Matches(string name)
        {
            foreach (string spec in Specs.Select(s => s.Replace('\\', '/')))
            {
                Regex like = new Regex("^" + Regex.Escape(spec).Replace(@"\*", "[^/]*").Replace(@"\?", "[^/]") + "$", RegexOptions.IgnoreCase);
                if (like.IsMatch(name) || (ProcessSubfolders && !spec.Contains("/") && like.IsMatch(name.Substring(name.LastIndexOf('/') + 1))))
                    return true;
            }
            return false;
        }

        private static void Put(ZipOutputStream zout, string name, DateTime time, long size, Stream data)
        {
            zout.PutNextEntry(new ZipEntry(name) { DateTime = time, Size = size });
            data.CopyTo(zout);
            zout.CloseEntry();
        }

        private static xcdError Run(Func<xcdError> work)
        {
            try { return work(); }
            catch (FileNotFoundException) { return xcdError.xerNotAZipFile; }
            catch (ZipException) { return xcdError.xerReadZipFile; }
            catch (IOException) { return xcdError.xerWriteZipFile; }
            catch (UnauthorizedAccessException) { return xcdError.xerWriteZipFile; }
        }
    }
}
