/*
 * Defines the pieces a naming schema assembles into names for exported mail, the output-folder
 * settings of an export, and the data carried by progress events. Each NSField has a display name,
 * a mask text and a single-use flag, and its Generate turns an RDOMail into one name part.
 * OutputFolder keeps one static catalog of the concrete fields, filled on first construction and
 * handed to its WizardNamingSchema. It reads and writes its settings as XML child elements through
 * the XmlStreamer DoLoad and DoSave overrides. ProcessLoopEventArgs carries a step position and
 * descriptions to progress handlers and brings back a cancel request.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using MessageCenter.Helpers;
using Redemption;

namespace MessageCenter
{
    /// <summary>
    /// Base of every naming-schema field; subclasses override Generate, and two fields count as
    /// equal when they share runtime type, Name and Mask.
    /// </summary>
    public abstract class NSField
    {
        private string m_name;
        private string m_mask;
        private bool m_single_used;

        public NSField(string name, string mask, bool singleused)
        {
            m_name = name;
            m_mask = mask;
            m_single_used = singleused;
        }

        public string Name
        {
            get { return m_name; }
        }

        public bool SingleUsed
        {
            get { return m_single_used; }
        }

        public string Mask
        {
            get { return m_mask; }
        }

        /// <summary>
        /// The default yields an empty string, and WizardNamingSchema.GenerateNameFields skips
        /// empty parts, so a field that does not override this adds nothing to a name.
        /// </summary>
        public virtual string Generate(RDOMail mail)
        {
            return string.Empty;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// A subclass instance never equals an instance of another subclass, even with the same
        /// Name and Mask, because the runtime types are compared first.
        /// </summary>
        public override bool Equals(object o)
        {
            if (GetType() != o.GetType())
            {
                return false;
            }

            NSField f = o as NSField;

            return (f.Name == Name && f.Mask == Mask);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class OutputFolder : XmlStreamer
    {
        /// <summary>
        /// Shared by every OutputFolder; the order in which fields are added here is the order of
        /// the catalog each schema receives.
        /// </summary>
        private static List<NSField> fields = new List<NSField>();
        private bool m_generate_files_tree;
        private WizardNamingSchema m_nameschema;
        private OutputFolderSelect m_select;
        private string m_predefined_folder;

        /// <summary>
        /// The lock and the empty check together make the catalog fill exactly once, even when two
        /// constructors run at the same time; without the check each new OutputFolder would append
        /// another eleven entries.
        /// </summary>
        private static void InitFields()
        {
            lock (fields)
            {
                if (fields.Count == 0)
                {
                    fields.Add(new FromNameNSField());
                    fields.Add(new FromEmailNameNSField());
                    fields.Add(new ToNSField());
                    fields.Add(new SubjectNSField());
                    fields.Add(new SendTimeNSField());
                    fields.Add(new SendDateNSField());
                    fields.Add(new ReceiveTimeNSField());
                    fields.Add(new ReceiveDateNSField());
                    fields.Add(new ImportanceNSField());
                    fields.Add(new ExportTimeNSField());
                    fields.Add(new ExportDateNSField());
                }
            }
        }

        public OutputFolder()
        {
            InitFields();
            // The schema is built after InitFields so it receives the full catalog; its active
            // fields start empty until Load or ActiveFields sets them.
            m_nameschema = new WizardNamingSchema(fields);
        }

        public WizardNamingSchema WizardNamingSchema
        {
            get { return m_nameschema; }
        }

        public string PredefinedFolder
        {
            get { return m_predefined_folder; }
            set { m_predefined_folder = value; }
        }

        public OutputFolderSelect OutputFolderSelected
        {
            get { return m_select; }
            set { m_select = value; }
        }

        public bool IsGeneratedFoldersTree
        {
            get { return m_generate_files_tree;}
            set { m_generate_files_tree = value; }
        }

        protected override XmlStreamer DoCreateElement(string name)
        {
            XmlStreamer strmr = null;

            // Only the "nameschema" element is handled: it gets a schema whose catalog holds just
            // the From name and From e-mail name fields, and any other name returns null.
            switch (name)
            {
                case "nameschema":
                    List<NSField> lst = new List<NSField>();
                    lst.Add(new FromNameNSField());
                    lst.Add(new FromEmailNameNSField());
  
                        strmr = new WizardNamingSchema(lst);
                    break;
            }

            return strmr;
        }

        protected override void DoLoad(XmlElement node)
        {
            // Child elements are matched by name: unknown ones are ignored and missing ones leave
            // the current values. The "nameschema" child loads into the existing schema rather
            // than replacing it.
            foreach (XmlElement subnode in node.ChildNodes)
            {
                switch (subnode.Name)
                {
                    case "generated_files_tree":
                        m_generate_files_tree = Convert.ToBoolean(subnode.InnerText);
                        break;
                    case "nameschema":
                        WizardNamingSchema.Load(subnode);
                        break;
                    case "outputfolder_select":
                        // Parsing ignores case; text that names no OutputFolderSelect member makes
                        // Enum.Parse throw.
                        OutputFolderSelected = (OutputFolderSelect)Enum.Parse(typeof(OutputFolderSelect), subnode.InnerText, true);
                        break;
                    case "folder_predefined":
                        PredefinedFolder = subnode.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the four child elements that DoLoad reads, with the boolean as "True" or "False"
        /// and the enum by its member name.
        /// </summary>
        protected override void DoSave(XmlWriter wr)
        {
            wr.WriteStartElement("generated_files_tree");
            wr.WriteString(IsGeneratedFoldersTree.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("nameschema");
            WizardNamingSchema.Save(wr);
            wr.WriteEndElement();

            wr.WriteStartElement("outputfolder_select");
            wr.WriteString(Enum.GetName(typeof(OutputFolderSelect), OutputFolderSelected));
            wr.WriteEndElement();

            wr.WriteStartElement("folder_predefined");
            // A null folder writes no text, so a later DoLoad sets PredefinedFolder to an empty
            // string rather than null.
            wr.WriteString(PredefinedFolder);
            wr.WriteEndElement();
        }
    }

    /// <summary>
    /// Carries one progress step from Session.UpdateProgress to its handlers; a handler sets Cancel
    /// to ask the running task to stop.
    /// </summary>
    public class ProcessLoopEventArgs : EventArgs
    {
        private int m_result;
        private int m_max;
        private string m_taskdesc;
        private string m_stepdesc;
        private bool m_cancel;

        /// <summary>
        /// Leaves TaskDesc and StepDesc null.
        /// </summary>
        public ProcessLoopEventArgs(int curr, int count)
        {
            m_result = curr;
            m_max = count;
        }

        public ProcessLoopEventArgs(int curr, int count, string task_desc, string step_desc)
        {
            m_result = curr;
            m_max = count;
            m_taskdesc = task_desc;
            m_stepdesc = step_desc;
        }

        public int Count
        {
            get { return m_max; }
        }

        public int Current
        {
            get { return m_result; }
        }

        public string TaskDesc
        {
            get { return m_taskdesc; }
        }

        public string StepDesc
        {
            get { return m_stepdesc; }
        }

        public bool Cancel
        {
            get { return m_cancel; }
            set { m_cancel = value; }
        }
    }
}
