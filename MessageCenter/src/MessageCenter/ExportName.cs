/*
 * Holds export naming settings: an advanced expression schema, a wizard schema, which one is
 * selected, and options for empty names. Both schemas are built on static field lists that every
 * instance shares and that InitFields fills once. DoLoad hands each schema element to the existing
 * schema's Load, and DoSave writes each schema inside an element of the same name, followed by the
 * plain settings.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Redemption;

namespace MessageCenter
{
    public class ExportName : XmlStreamer
    {
        private AdvancedNamingSchema m_schema;
        private WizardNamingSchema m_schemaWizard;
        private ExportNameEmptySelection m_onNameEmpty;
        private ExportNameSelect m_selection;
        private string m_forEmptyIndex;
        private bool m_askFolderFalsePredefined;

        /// <summary>
        /// Shared by every ExportName and every schema built from it, so the same NSField instances
        /// are reused everywhere.
        /// </summary>
        private static List<NSField> allFieldsWizard = new List<NSField>();
        private static List<NSField> allFieldsAdvanced = new List<NSField>();
        /// <summary>
        /// Both lists are filled under a lock on allFieldsWizard alone, each only while empty, so
        /// repeated calls add nothing. The wizard list also gets three literal separators, "_", "."
        /// and "-", that the advanced list lacks.
        /// </summary>
        private void InitFields()
        {
            lock (allFieldsWizard)
            {
                if (allFieldsWizard.Count == 0)
                {
                    allFieldsWizard.Add(new FromNameNSField());
                    allFieldsWizard.Add(new FromEmailNameNSField());
                    allFieldsWizard.Add(new ToNSField());
                    allFieldsWizard.Add(new SubjectNSField());
                    allFieldsWizard.Add(new SendTimeNSField());
                    allFieldsWizard.Add(new SendDateNSField());
                    allFieldsWizard.Add(new ReceiveTimeNSField());
                    allFieldsWizard.Add(new ReceiveDateNSField());
                    allFieldsWizard.Add(new ImportanceNSField());
                    allFieldsWizard.Add(new ExportTimeNSField());
                    allFieldsWizard.Add(new ExportDateNSField());
                    allFieldsWizard.Add(new ConstNSField("_"));
                    allFieldsWizard.Add(new ConstNSField("."));
                    allFieldsWizard.Add(new ConstNSField("-"));
                }

                if (allFieldsAdvanced.Count == 0)
                {
                    allFieldsAdvanced.Add(new FromNameNSField());
                    allFieldsAdvanced.Add(new FromEmailNameNSField());
                    allFieldsAdvanced.Add(new ToNSField());
                    allFieldsAdvanced.Add(new SubjectNSField());
                    allFieldsAdvanced.Add(new SendTimeNSField());
                    allFieldsAdvanced.Add(new SendDateNSField());
                    allFieldsAdvanced.Add(new ReceiveTimeNSField());
                    allFieldsAdvanced.Add(new ReceiveDateNSField());
                    allFieldsAdvanced.Add(new ImportanceNSField());
                    allFieldsAdvanced.Add(new ExportTimeNSField());
                    allFieldsAdvanced.Add(new ExportDateNSField());
                }
            }

        }
        
        /// <summary>
        /// New instances select the advanced schema; other settings keep their type defaults
        /// (m_onNameEmpty at the enum's zero value, m_askFolderFalsePredefined false) until DoLoad.
        /// </summary>
        public ExportName()
        {
            this.InitFields();
            this.m_selection = ExportNameSelect.AdvancedNameSchema;
            this.m_schema = new AdvancedNamingSchema(allFieldsAdvanced);
            this.m_schemaWizard = new WizardNamingSchema(allFieldsWizard);
        }
        /// <summary>
        /// Returns a fresh schema for a schema element name and null for any other; InitFields runs
        /// first so the schema gets filled lists.
        /// </summary>
        protected override XmlStreamer DoCreateElement(string name)
        {
            XmlStreamer res = null;
            switch (name)
            {
                case "AdvancedNamingSchema":
                    this.InitFields();
                    res = new AdvancedNamingSchema(allFieldsAdvanced);
                    break;
                case "WizardNamingSchema":
                    this.InitFields();
                    res = new WizardNamingSchema(allFieldsWizard);
                    break;
                default:
                    break;
            }
            return res;
        }

        /// <summary>
        /// Schema elements load into the schemas made in the constructor rather than new ones; enum
        /// values parse case-insensitively and throw on unknown names, and absent elements leave
        /// values unchanged.
        /// </summary>
        protected override void DoLoad(XmlElement node)
        {
            foreach (XmlElement e in node.ChildNodes)
            {
                switch (e.Name)
                {
                    case "AdvancedNamingSchema":
                        this.m_schema.Load(e);
                        break;
                    case "WizardNamingSchema":
                        this.m_schemaWizard.Load(e);
                        break;
                    case "OnNameEmpty":
                        this.m_onNameEmpty = (ExportNameEmptySelection)Enum.Parse(typeof(ExportNameEmptySelection), e.InnerText, true);
                        break;
                    case "ExportNameSelection":
                        this.m_selection = (ExportNameSelect)Enum.Parse(typeof(ExportNameSelect), e.InnerText, true);
                        break;
                    case "DefaultEmptyIndex":
                        this.m_forEmptyIndex = e.InnerText;
                        break;
                    case "AskFolderFalsePredefined":
                        this.m_askFolderFalsePredefined = Convert.ToBoolean(e.InnerText);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Element names written here must match the cases in DoLoad for a saved file to load back.
        /// </summary>
        protected override void DoSave(System.Xml.XmlWriter wr)
        {
            wr.WriteStartElement("AdvancedNamingSchema");
            this.m_schema.Save(wr);
            wr.WriteEndElement();

            wr.WriteStartElement("WizardNamingSchema");
            this.m_schemaWizard.Save(wr);
            wr.WriteEndElement();



            wr.WriteStartElement("OnNameEmpty");
            wr.WriteString(Enum.GetName(typeof(ExportNameEmptySelection), this.m_onNameEmpty));
            wr.WriteEndElement();

            wr.WriteStartElement("ExportNameSelection");
            wr.WriteString(Enum.GetName(typeof(ExportNameSelect), this.m_selection));
            wr.WriteEndElement();

            wr.WriteStartElement("DefaultEmptyIndex");
            wr.WriteString(this.m_forEmptyIndex);
            wr.WriteEndElement();

            wr.WriteStartElement("AskFolderFalsePredefined");
            wr.WriteString(this.m_askFolderFalsePredefined.ToString());
            wr.WriteEndElement();
        }

        /// <summary>
        /// Read-only: the schema object is fixed for the instance's lifetime and changes only
        /// through its own members or DoLoad.
        /// </summary>
        public AdvancedNamingSchema AdvancedNamingSchema
        {
            get
            {
                return this.m_schema;
            }
        }
        public WizardNamingSchema WizardNamingSchema
        {
            get
            {
                return this.m_schemaWizard;
            }
        }
        /// <summary>
        /// Persisted as the OnNameEmpty element by enum name.
        /// </summary>
        public ExportNameEmptySelection ExportNameEmptySelection
        {
            get
            {
                return this.m_onNameEmpty;
            }
            set
            {
                this.m_onNameEmpty = value;
            }
        }
        /// <summary>
        /// Persisted as AskFolderFalsePredefined using True/False text.
        /// </summary>
        public bool AskFolderFalsePredefined
        {
            get
            {
                return this.m_askFolderFalsePredefined;
            }
            set
            {
                this.m_askFolderFalsePredefined = value;
            }
        }
        /// <summary>
        /// Records which schema is selected; both schemas are kept and saved regardless.
        /// </summary>
        public ExportNameSelect ExportNameSelection
        {
            get
            {
                return this.m_selection;
            }
            set
            {
                this.m_selection = value;
            }
        }
        /// <summary>
        /// Persisted as DefaultEmptyIndex; null until set or loaded.
        /// </summary>
        public string ForEmptyDefinedIndex
        {
            get
            {
                return this.m_forEmptyIndex;
            }
            set
            {
                this.m_forEmptyIndex = value;
            }
        }
    }
}
