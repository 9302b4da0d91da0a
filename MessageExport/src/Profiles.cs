/*
 * Keeps an ordered list of export profiles with unique names and the name of an active profile,
 * and announces changes through two events. Each list change first raises ProfilesChanged and then
 * re-checks the active name. That name is kept pointing at a quick-export profile, or null, and
 * ActiveChanged is raised when it moves. Load fills Context.Instance.Profiles from an XML file in
 * the data folder, falling back to a built-in resource on any error. Save writes that collection
 * back in the layout Load reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

using MessageCenter;
using MessageCenter.Helpers;
using MessageExport.Properties;

namespace MessageExport
{
    public delegate void ProfilesNotifyHandler(Profiles sender);

    public class Profiles : XmlStreamer
    {
        /// <summary>
        /// Order matters: IndexOf returns the first match, and the first quick-export profile
        /// becomes the fallback active one.
        /// </summary>
        private List<ExportProfile> profiles = new List<ExportProfile>();
        /// <summary>
        /// Holds a name, not a reference; it is resolved again through IndexOf whenever the list
        /// changes.
        /// </summary>
        private string active;
        private ProfilesNotifyHandler ProfilesChanged_Handler;
        private ProfilesNotifyHandler ActiveChanged_Handler;

        public Profiles()
        {
        }
        private static Profiles _Instance = new Profiles();

        public event ProfilesNotifyHandler ProfilesChanged
        {
            // Synchronized locks the instance during add and remove, so concurrent subscriptions
            // to the handler field are serialized.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { ProfilesChanged_Handler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { ProfilesChanged_Handler -= value; }
        }

        public event ProfilesNotifyHandler ActiveChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { ActiveChanged_Handler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { ActiveChanged_Handler -= value; }
        }

        public string Active
        {
            get { return (active); }
            // Setting always raises ActiveChanged, even for the same value. A name that is unknown
            // or not quick-export is replaced by the first quick-export profile.
            set
            {
                active = value;
                NotifyThatActiveChanged(true);
            }
        }

        /// <summary>
        /// With false, every profile is returned; with true, only those with IsForQuickExport set,
        /// in list order. For example, [A quick, B not, C quick] gives [A, C].
        /// </summary>
        public ExportProfile[] ToArray(bool only_for_quickexport)
        {
            List<ExportProfile> res = new List<ExportProfile>();
            foreach (ExportProfile prof in this.profiles)
                if ((!only_for_quickexport) || (prof.IsForQuickExport))
                    res.Add(prof);
            return (res.ToArray());
        }

        public string[] ToStringArray(bool only_for_quickexport)
        {
            List<string> strs = new List<string>();
            foreach (ExportProfile prof in this.profiles)
                if ((!only_for_quickexport) || (prof.IsForQuickExport))
                    strs.Add(prof.Name);
            return (strs.ToArray());
        }

        /// <summary>
        /// Linear, case-sensitive search by exact name. A null or unknown name gives -1, which Item
        /// turns into null.
        /// </summary>
        public int IndexOf(string name)
        {
            int res = -1;
            if (name != null)
            {
                for (int i = 0; i < this.profiles.Count; i++)
                    if (name == this.profiles[i].Name)
                    {
                        res = i;
                        break;
                    }
            }
            return (res);
        }

        /// <summary>
        /// Renames the passed profile itself until its name is free, then appends it. For example,
        /// with "Main" and "Main #" present, a new "Main" becomes "Main # #".
        /// </summary>
        public void Add(ExportProfile profile)
        {
            const string INDEX = " #";

            while (this.IndexOf(profile.Name) >= 0)
                profile.Name += INDEX;
            this.profiles.Add(profile);

            RaiseProfilesChanged();
            NotifyThatActiveChanged(false);
        }

        /// <summary>
        /// An unknown or null name changes nothing and raises no event.
        /// </summary>
        public void Remove(string name)
        {
            int ind = this.IndexOf(name);
            if (ind >= 0)
            {
                this.profiles.RemoveAt(ind);

                RaiseProfilesChanged();
                NotifyThatActiveChanged(false);
            }
        }

        /// <summary>
        /// Raises both events even if the list was already empty; afterwards the active name is
        /// null.
        /// </summary>
        public void Clear()
        {
            this.profiles.Clear();

            RaiseProfilesChanged();
            NotifyThatActiveChanged(false);
        }

        public int Count
        {
            get { return (this.profiles.Count); }
        }

        public bool IsEmpty
        {
            get { return (0 == this.profiles.Count); }
        }

        public bool IsQuickExportEmpty
        {
            get { return (0 == this.ToStringArray(true).Length); }
        }

        /// <summary>
        /// Out-of-range indexes, including the -1 from IndexOf, return null instead of throwing.
        /// </summary>
        public ExportProfile Item(int index)
        {
            ExportProfile res = null;
            if ((index >= 0) && (index < this.profiles.Count))
                res = this.profiles[index];
            return (res);
        }

        public ExportProfile Item(string name)
        {
            return (this.Item(this.IndexOf(name)));
        }

        public void Load()
        {
            try
            {
                string fname = Path.Combine(Folders.GetDataFolder(), BaseTypes.FILENAME_PROFILES);
                XmlTextReader reader = new XmlTextReader(fname);
                reader.XmlResolver = null;
                XmlDocument doc = new XmlDocument();
                // Consumes the first node, the XML declaration that Save writes, so the loop then
                // lands on the root element.
                reader.Read();

                while (reader.Read())
                {
                    // ReadNode reads the whole root subtree and moves the reader past it; each
                    // child is one Profile element handed to ExportProfile.Load.
                    XmlNode outerXml = doc.ReadNode(reader);
                    XmlNodeList nodeList = outerXml.ChildNodes;

                    foreach (XmlNode node in nodeList)
                    {
                        ExportProfile profile = new ExportProfile();
                        profile.Load(node);
                        // Goes through Add, so clashing names get the " #" suffix and each profile
                        // raises both events.
                        Context.Instance.Profiles.Add(profile);
                    }
                }
                reader.Close();
            }
            catch
            {
                // Any failure above, such as a missing file or malformed XML, ends here. Clear
                // drops profiles already added, so the built-in set is not mixed with a partial
                // load. An exception inside this block leaves Load.
                Context.Instance.Profiles.Clear();

                XmlReader reader = XmlReader.Create(new StringReader(Resources.GetProfiles()));
                XmlDocument doc = new XmlDocument();
                reader.Read();

                while (reader.Read())
                {
                    XmlNode outerXml = doc.ReadNode(reader);
                    XmlNodeList nodeList = outerXml.ChildNodes;

                    foreach (XmlNode node in nodeList)
                    {
                        ExportProfile profile = new ExportProfile();
                        profile.Load(node);
                        Context.Instance.Profiles.Add(profile);
                    }
                }
                reader.Close();
            }
        }

        public void Save()
        {
            try
            {
                string fname = Path.Combine(Folders.GetDataFolder(), BaseTypes.FILENAME_PROFILES);
                // Overwrites the file. The Profiles root holds one Profile element per entry, and
                // each profile writes its own content inside its element, matching what Load
                // reads; any exception is swallowed.
                XmlWriter xmlWriter = new XmlTextWriter(fname, Encoding.UTF8);
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement("Profiles"); // <Profiles>

                foreach (ExportProfile profile in Context.Instance.Profiles.ToArray(false))
                {
                    xmlWriter.WriteStartElement("Profile");
                    profile.Save(xmlWriter);
                    xmlWriter.WriteEndElement();
                }
                xmlWriter.WriteEndElement(); // </Profiles>

                xmlWriter.WriteEndDocument();
                xmlWriter.Close();
            }
            catch
            {
            }
        }

        // Уведомляет, что профили изменились
        public void NotifyThatProfilesChanged()
        {
            // Lets a caller that edited a profile in place, such as its name or quick-export flag,
            // re-raise ProfilesChanged and re-validate the active name.
            RaiseProfilesChanged();
            NotifyThatActiveChanged(false);
        }

        private void RaiseProfilesChanged()
        {
            if (this.ProfilesChanged_Handler != null)
                this.ProfilesChanged_Handler(this);
        }

        // Уведомляет, что индекс активного профиля изменился
        private void NotifyThatActiveChanged(bool need_notify_confirmed)
        {
            // The old name lets the event fire only on a real change, unless need_notify_confirmed
            // forces it.
            string saved_active = this.active;

            int ind = this.IndexOf(this.active);
            // Example: with [A not quick, B quick, C quick] and active A, A fails this check, the
            // loop picks B, and ActiveChanged fires because the name changed. With no quick-export
            // profile, active stays null.
            if ((ind < 0) || !this.Item(ind).IsForQuickExport)
                this.active = null; // нельзя экспортировать с использованием не быстрого профиля

            if (this.active == null)
                foreach (ExportProfile prof in this.profiles)
                    if ((this.active == null) && (prof.IsForQuickExport))
                    {
                        this.active = prof.Name;
                        break;
                    }

            if (this.ActiveChanged_Handler != null)
                if ((this.active != saved_active) || need_notify_confirmed)
                    this.ActiveChanged_Handler(this);
        }
    }
}
