/*
 * Naming schema that turns a mail into an ordered list of sanitized name parts taken from its
 * active fields, and stores those active fields as XML. The catalog passed to the constructor goes
 * to BaseNamingSchema and serves as Fields, the lookup used when loading. The active list holds
 * catalog fields and ConstNSField constants in the order the name is built.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Redemption;
using System.Xml;

using MessageCenter.Helpers;
using System.IO;



namespace MessageCenter
{
    public class WizardNamingSchema: BaseNamingSchema
    {
        private List<NSField> m_base_fields = new List<NSField>();

        public WizardNamingSchema(List<NSField> allfields)
            : base(allfields)
        {
        }

        public NSField[] ActiveFields
        {
            get { return m_base_fields.ToArray(); }
            set { m_base_fields = new List<NSField>(value); }
        }

        /// <summary>
        /// Each active field produces one part, in order. Null or empty parts are dropped, and the
        /// rest go through ExportProfileHelper.ValidateName with the file-name-invalid characters
        /// and path separators. For example, three active fields with an empty subject give two
        /// parts.
        /// </summary>
        public override string[] GenerateNameFields(RDOMail mail)
        {
            List<string> lst = new List<string>();
            List<char> invalids = new List<char>();

            // collect invalid chars
            invalids.AddRange(Path.GetInvalidFileNameChars());
            invalids.Add(Path.DirectorySeparatorChar);
            invalids.Add(Path.AltDirectorySeparatorChar);
            invalids.Add(Path.VolumeSeparatorChar);

            for (int cnt = 0; cnt < m_base_fields.Count; cnt++)
            {
                string part = m_base_fields[cnt].Generate(mail);

                if (!string.IsNullOrEmpty(part))
                {
                    part = ExportProfileHelper.ValidateName(part, invalids.ToArray());
                    lst.Add(part);
                }
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Each child of node is an entry, and the entry's own children are read. A "fieldid" adds
        /// every catalog field with that Name, and an unknown name adds nothing. A "constant" adds
        /// a new constant. Entries are appended to the current list, which is not cleared first.
        /// </summary>
        protected override void DoLoad(XmlElement node)
        {
            // load active fields

            XmlNodeList fields = node.ChildNodes;

            for (int cnt = 0; cnt < fields.Count; cnt++)
            {
                foreach (XmlElement subnode in fields.Item(cnt))
                {
                    switch (subnode.Name)
                    {
                        case "fieldid":
                            for (int i = 0; i < Fields.Length; i++)
                            {
                                if (Fields[i].Name == subnode.InnerText)
                                {
                                    m_base_fields.Add(Fields[i]);
                                }
                            }
                            break;
                        case "constant":
                            m_base_fields.Add(new ConstNSField(subnode.InnerText));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one "Element" per active field, in order: a constant is written as its value and
        /// any other field by its Name, which DoLoad resolves back through the catalog.
        /// </summary>
        protected override void DoSave(XmlWriter wr)
        {
            foreach (NSField f in m_base_fields)
            {
                wr.WriteStartElement("Element");

                if (f is ConstNSField)
                {
                    ConstNSField cns = (ConstNSField)f;

                    wr.WriteStartElement("constant");
                    wr.WriteString(cns.Value());
                    wr.WriteEndElement();
                }
                else
                {
                    wr.WriteStartElement("fieldid");
                    wr.WriteString(f.Name);
                    wr.WriteEndElement();
                }
                wr.WriteEndElement();
            }
        }
    }
}
