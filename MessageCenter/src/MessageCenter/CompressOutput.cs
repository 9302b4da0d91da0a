/*
 * Holds zip output settings (level, method, overwrite behaviour, protection, password and
 * predefined names) and persists them as XML child elements. DoSave writes every setting as an
 * element and DoLoad reads them back by the same element names, so both must change together for
 * saved settings to stay loadable. Plain properties expose each value with no checks between them.
 */
using System;
using System.Xml;

namespace MessageCenter
{
    public class CompressOutput : XmlStreamer
    {
        /// <summary>
        /// These defaults apply until DoLoad finds the matching element; a missing element keeps
        /// them.
        /// </summary>
        private ZipCompressLevel m_level = ZipCompressLevel.Medium;
        private CompressZipMethod m_compressMethod;
        private bool m_overwriteExisted = false;
        private bool m_askOverwrite = false;
        /// <summary>
        /// Uses the same ExportNameEmptySelection enum that ExportName uses for empty names.
        /// </summary>
        private ExportNameEmptySelection m_onNameExist = ExportNameEmptySelection.FillPredeffinedWithIndex;
        /// <summary>
        /// IsProtected and Password are stored independently; nothing here requires one to be set
        /// with the other.
        /// </summary>
        private bool m_isProtected = false;
        private string m_password;
        private string m_predefinedIndexIfExists;
        private string m_predefinedFileName;

        public CompressOutput()
        {

        }

        public bool OverwriteExistedFiles
        {
            get
            {
                return this.m_overwriteExisted;
            }
            set
            {
                this.m_overwriteExisted = value;
            }
        }
        public bool AskForOverwrite
        {
            get
            {
                return this.m_askOverwrite;
            }
            set
            {
                this.m_askOverwrite = value;
            }
        }

        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value until set or loaded.
        /// </summary>
        public CompressZipMethod CompressMethod
        {
            get
            {
                return this.m_compressMethod;
            }
            set
            {
                this.m_compressMethod = value;
            }
        }
        public ZipCompressLevel Level
        {
            get
            {
                return this.m_level;
            }
            set
            {
                this.m_level = value;
            }
        }
        public string Password
        {
            get
            {
                return this.m_password;
            }
            set
            {
                this.m_password = value;
            }
        }
        public ExportNameEmptySelection IfNameExists
        {
            get
            {
                return this.m_onNameExist;
            }
            set
            {
                this.m_onNameExist = value;
            }
        }
        public bool IsProtected
        {
            get
            {
                return this.m_isProtected;
            }
            set
            {
                this.m_isProtected = value;
            }
        }
        public string PredefinedIndexIfExists
        {
            get
            {
                return this.m_predefinedIndexIfExists;
            }
            set
            {
                this.m_predefinedIndexIfExists = value;
            }
        }
        public string PredefinedFileName
        {
            get
            {
                return this.m_predefinedFileName;
            }
            set
            {
                this.m_predefinedFileName = value;
            }
        }
        /// <summary>
        /// Only the name "Zip" yields an object, a new CompressOutput with default settings; any
        /// other name returns null.
        /// </summary>
        protected override XmlStreamer DoCreateElement(string name)
        {
            XmlStreamer res = null;
            switch (name)
            {
                case "Zip":
                    res = new CompressOutput();
                    break;
                default:
                    break;
            }
            return res;
        }

        /// <summary>
        /// Unknown elements are ignored. Enum values parse case-insensitively but an unknown name
        /// throws ArgumentException, and Convert.ToBoolean accepts only "True" or "False" in any
        /// case, throwing FormatException otherwise.
        /// </summary>
        protected override void DoLoad(XmlElement node)
        {
            foreach (XmlElement e in node.ChildNodes)
            {
                switch (e.Name)
                {
                    case "CompressLevel":
                        this.Level = (ZipCompressLevel)Enum.Parse(typeof(ZipCompressLevel), e.InnerText, true);
                        break;
                    case "OnNameExist":
                        this.IfNameExists = (ExportNameEmptySelection)Enum.Parse(typeof(ExportNameEmptySelection), e.InnerText, true);
                        break;
                    case "CompressMethod":
                        this.CompressMethod = (CompressZipMethod)Enum.Parse(typeof(CompressZipMethod), e.InnerText, true);
                        break;
                    case "IsProtected":
                        this.IsProtected = Convert.ToBoolean(e.InnerText);
                        break;
                    case "OverwriteExisted":
                        this.OverwriteExistedFiles = Convert.ToBoolean(e.InnerText);
                        break;
                    case "AskForOverwrite":
                        this.AskForOverwrite = Convert.ToBoolean(e.InnerText);
                        break;
                    case "Password":
                        this.Password = e.InnerText;
                        break;
                    // The element is spelled "PredeffindeIndex" in both DoLoad and DoSave and must
                    // stay identical in both.
                    case "PredeffindeIndex":
                        this.PredefinedIndexIfExists = e.InnerText;
                        break;
                    // The ZipName element maps to PredefinedFileName.
                    case "ZipName":
                        this.PredefinedFileName = e.InnerText;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Enum values are written by name and booleans via ToString as "True" or "False", the
        /// forms DoLoad parses back.
        /// </summary>
        protected override void DoSave(System.Xml.XmlWriter wr)
        {
            wr.WriteStartElement("CompressLevel");
            wr.WriteString(Enum.GetName(typeof(ZipCompressLevel), this.Level));
            wr.WriteEndElement();

            wr.WriteStartElement("OnNameExist");
            wr.WriteString(Enum.GetName(typeof(ExportNameEmptySelection), this.IfNameExists));
            wr.WriteEndElement();

            wr.WriteStartElement("CompressMethod");
            wr.WriteString(Enum.GetName(typeof(CompressZipMethod), this.CompressMethod));
            wr.WriteEndElement();

            wr.WriteStartElement("IsProtected");
            wr.WriteString(this.IsProtected.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("OverwriteExisted");
            wr.WriteString(this.OverwriteExistedFiles.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("AskForOverwrite");
            wr.WriteString(this.AskForOverwrite.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("Password");
            wr.WriteString(this.Password);
            wr.WriteEndElement();

            wr.WriteStartElement("PredeffindeIndex");
            wr.WriteString(this.PredefinedIndexIfExists);
            wr.WriteEndElement();

            wr.WriteStartElement("ZipName");
            wr.WriteString(this.PredefinedFileName);
            wr.WriteEndElement();

        }
    }
}
