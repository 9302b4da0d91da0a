/*
 * Keeps exported item ids in a text file, one per line, loaded into memory on first use. Add
 * appends to memory and the file, IsExisted searches memory, and Clear empties the list and
 * deletes the file. Every public method logs and swallows exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace MessageCenter
{
    public class ExportHistory
    {
        private List<string> m_history;
        private string m_filename;
        public ExportHistory(string filename)
        {
            this.m_filename = filename;
        }
        /// <summary>
        /// Returns false both when the id is absent and when loading fails.
        /// </summary>
        public bool IsExisted(string eid)
        {
            bool exist = false;
            try
            {
                this.InitIfNeed();
                exist = this.m_history.IndexOf(eid) >= 0;
            }
            catch (Exception ex)
            {
                Log l = new Log("ExportHistory", false);
                l.Error("Exception when checking Exported History for item " + eid, ex);
            }
            return exist;
        }
        public void Add(string eid)
        {
            try
            {
                this.InitIfNeed();
                this.m_history.Add(eid);
                this.SaveLine(eid);
            }
            catch (Exception ex)
            {
                Log l = new Log("ExportHistory", false);
                l.Error("Exception when adding Exported History for item " + eid, ex);
            }
        }

        /// <summary>
        /// Memory and file are both emptied, so later checks and appends start from nothing; the
        /// file is recreated on the next append or load.
        /// </summary>
        public void Clear()
        {
            try
            {
                if (this.m_history != null) this.m_history.Clear();
                this.Save();
            }
            catch (Exception ex)
            {
                Log l = new Log("ExportHistory", false);
                l.Error("Exception when adding Exported History for item ", ex);
            }
        }

        /// <summary>
        /// Append mode creates the file if missing; ASCII encoding writes non-ASCII characters as
        /// '?'.
        /// </summary>
        private void SaveLine(string eid)
        {
            using (FileStream fs = new FileStream(this.m_filename, FileMode.Append))
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.ASCII))
                    {
                        sw.WriteLine(eid);
                    }
                }
                finally
                {
                    fs.Close();

                }
            }

        }
        private void Save()
        {
            try
            {
                File.Delete(this.m_filename);
            }
            catch { }

        }

        private void InitIfNeed()
        {
            if (this.m_history != null) return;
            // m_history is assigned before the file is read, so if opening or reading throws,
            // later calls use the empty or partial list without reloading.
            this.m_history = new List<string>();
            using (FileStream fs = new FileStream(this.m_filename, FileMode.OpenOrCreate))
            {
                using (StreamReader sr = new StreamReader(fs, Encoding.ASCII))
                {
                    while (!sr.EndOfStream)
                    {
                        this.m_history.Add(sr.ReadLine());
                    }

                }
            }
        }
    }
}
