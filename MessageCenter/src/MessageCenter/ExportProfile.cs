using System;
using System.IO;
using System.Xml;
using MessageCenter.Helpers;

namespace MessageCenter
{
    public class ExportProfile : XmlStreamer
    {
        private string m_name = "New profile";
        private ExportTarget m_exportTarget = ExportTarget.SelectedItems;
        private string m_predefinedFolder = string.Empty;
        private ExportFormat m_exportFormat = ExportFormat.MSG;
        private ExportAttachmentsMode m_exportAttachments = ExportAttachmentsMode.DontExport;
        private ActionForExistedFiles m_actionForExistingFiles = ActionForExistedFiles.AppendWithUniqueIndex;
        private bool m_displayDialogBeforeExport = false;
        private bool m_isForQuickExport = true;
        private bool m_turnOnHistory = false;
        private bool m_isOnAfterExportEachRemoveSrcMsg = false;
        private bool m_isOnAfterExportEachAsk = false;
        private bool m_isOnAfterExportEach = false;
        private string m_onAfterExportEachShellCommand = string.Empty;
        private bool m_isOnAfterExportAllRemoveSrcMsg = false;
        private bool m_isOnAfterExportAllAsk = false;
        private bool m_isOnAfterExportAllPrint = false;
        private bool m_isOpenDestinationFolder = false;
        private bool m_isOnAfterExportAll = false;
        private string m_onAfterExportAllShellCommand = string.Empty;
        private string m_historyFile = "history_" + Guid.NewGuid().ToString("N") + ".txt";
        private ExportName m_exportName = new ExportName();
        private OutputFolder m_outputFolder = new OutputFolder();
        private CompressOutput m_compressOutput = new CompressOutput();

        public ExportProfile()
        {

        }

        public string Name
        {
            get { return this.m_name; }
            set { this.m_name = value; }
        }
        public ExportTarget ExportTarget
        {
            get { return this.m_exportTarget; }
            set { this.m_exportTarget = value; }
        }
        public string PredefinedFolder
        {
            get { return this.m_predefinedFolder; }
            set { this.m_predefinedFolder = value; }
        }
        public ExportFormat ExportFormat
        {
            get { return this.m_exportFormat; }
            set { this.m_exportFormat = value; }
        }
        public ExportAttachmentsMode ExportAttachments
        {
            get { return this.m_exportAttachments; }
            set { this.m_exportAttachments = value; }
        }
        public ActionForExistedFiles ActionForExistingFiles
        {
            get { return this.m_actionForExistingFiles; }
            set { this.m_actionForExistingFiles = value; }
        }
        public bool DisplayDialogBeforeExport
        {
            get { return this.m_displayDialogBeforeExport; }
            set { this.m_displayDialogBeforeExport = value; }
        }
        public bool IsForQuickExport
        {
            get { return this.m_isForQuickExport; }
            set { this.m_isForQuickExport = value; }
        }
        public bool TurnOnHistory
        {
            get { return this.m_turnOnHistory; }
            set { this.m_turnOnHistory = value; }
        }
        public bool IsOnAfterExportEachRemoveSrcMsg
        {
            get { return this.m_isOnAfterExportEachRemoveSrcMsg; }
            set { this.m_isOnAfterExportEachRemoveSrcMsg = value; }
        }
        public bool IsOnAfterExportEachAsk
        {
            get { return this.m_isOnAfterExportEachAsk; }
            set { this.m_isOnAfterExportEachAsk = value; }
        }
        public bool IsOnAfterExportEach
        {
            get { return this.m_isOnAfterExportEach; }
            set { this.m_isOnAfterExportEach = value; }
        }
        public string OnAfterExportEachShellCommand
        {
            get { return this.m_onAfterExportEachShellCommand; }
            set { this.m_onAfterExportEachShellCommand = value; }
        }
        public bool IsOnAfterExportAllRemoveSrcMsg
        {
            get { return this.m_isOnAfterExportAllRemoveSrcMsg; }
            set { this.m_isOnAfterExportAllRemoveSrcMsg = value; }
        }
        public bool IsOnAfterExportAllAsk
        {
            get { return this.m_isOnAfterExportAllAsk; }
            set { this.m_isOnAfterExportAllAsk = value; }
        }
        public bool IsOnAfterExportAllPrint
        {
            get { return this.m_isOnAfterExportAllPrint; }
            set { this.m_isOnAfterExportAllPrint = value; }
        }
        public bool IsOpenDestinationFolder
        {
            get { return this.m_isOpenDestinationFolder; }
            set { this.m_isOpenDestinationFolder = value; }
        }
        public bool IsOnAfterExportAll
        {
            get { return this.m_isOnAfterExportAll; }
            set { this.m_isOnAfterExportAll = value; }
        }
        public string OnAfterExportAllShellCommand
        {
            get { return this.m_onAfterExportAllShellCommand; }
            set { this.m_onAfterExportAllShellCommand = value; }
        }
        /// <summary>
        /// The profile's export history: a file of its own in the data folder.
        /// </summary>
        public string HistoryFileName
        {
            get { return Path.Combine(Folders.GetDataFolder(), this.m_historyFile); }
        }
        public ExportName ExportName
        {
            get { return this.m_exportName; }
        }
        public OutputFolder OutputFolder
        {
            get { return this.m_outputFolder; }
        }
        public CompressOutput CompressOutput
        {
            get { return this.m_compressOutput; }
        }

        protected override void DoLoad(XmlElement node)
        {
            foreach (XmlElement e in node.ChildNodes)
            {
                switch (e.Name)
                {
                    case "Name":
                        this.Name = e.InnerText;
                        break;
                    case "ExportTarget":
                        this.ExportTarget = (ExportTarget)Enum.Parse(typeof(ExportTarget), e.InnerText, true);
                        break;
                    case "PredefinedFolder":
                        this.PredefinedFolder = e.InnerText;
                        break;
                    case "ExportFormat":
                        this.ExportFormat = (ExportFormat)Enum.Parse(typeof(ExportFormat), e.InnerText, true);
                        break;
                    case "ExportAttachments":
                        this.ExportAttachments = (ExportAttachmentsMode)Enum.Parse(typeof(ExportAttachmentsMode), e.InnerText, true);
                        break;
                    case "ActionForExistingFiles":
                        this.ActionForExistingFiles = (ActionForExistedFiles)Enum.Parse(typeof(ActionForExistedFiles), e.InnerText, true);
                        break;
                    case "DisplayDialogBeforeExport":
                        this.DisplayDialogBeforeExport = Convert.ToBoolean(e.InnerText);
                        break;
                    case "IsForQuickExport":
                        this.IsForQuickExport = Convert.ToBoolean(e.InnerText);
                        break;
                    case "TurnOnHistory":
                        this.TurnOnHistory = Convert.ToBoolean(e.InnerText);
                        break;
                    case "OnAfterExportEachRemoveSrcMsg":
                        this.IsOnAfterExportEachRemoveSrcMsg = Convert.ToBoolean(e.InnerText);
                        break;
                    case "OnAfterExportEachAsk":
                        this.IsOnAfterExportEachAsk = Convert.ToBoolean(e.InnerText);
                        break;
                    case "OnAfterExportEach":
                        this.IsOnAfterExportEach = Convert.ToBoolean(e.InnerText);
                        break;
                    case "OnAfterExportEachShellCommand":
                        this.OnAfterExportEachShellCommand = e.InnerText;
                        break;
                    case "OnAfterExportAllRemoveSrcMsg":
                        this.IsOnAfterExportAllRemoveSrcMsg = Convert.ToBoolean(e.InnerText);
                        break;
                    case "OnAfterExportAllAsk":
                        this.IsOnAfterExportAllAsk = Convert.ToBoolean(e.InnerText);
                        break;
                    case "OnAfterExportAllPrint":
                        this.IsOnAfterExportAllPrint = Convert.ToBoolean(e.InnerText);
                        break;
                    case "OpenDestinationFolder":
                        this.IsOpenDestinationFolder = Convert.ToBoolean(e.InnerText);
                        break;
                    case "OnAfterExportAll":
                        this.IsOnAfterExportAll = Convert.ToBoolean(e.InnerText);
                        break;
                    case "OnAfterExportAllShellCommand":
                        this.OnAfterExportAllShellCommand = e.InnerText;
                        break;
                    case "HistoryFile":
                        this.m_historyFile = e.InnerText;
                        break;
                    case "ExportName":
                        this.m_exportName.Load(e);
                        break;
                    case "OutputFolder":
                        this.m_outputFolder.Load(e);
                        break;
                    case "CompressOutput":
                        this.m_compressOutput.Load(e);
                        break;
                    default:
                        break;
                }
            }
        }
        protected override void DoSave(System.Xml.XmlWriter wr)
        {
            wr.WriteStartElement("Name");
            wr.WriteString(this.Name);
            wr.WriteEndElement();

            wr.WriteStartElement("ExportTarget");
            wr.WriteString(Enum.GetName(typeof(ExportTarget), this.ExportTarget));
            wr.WriteEndElement();

            wr.WriteStartElement("PredefinedFolder");
            wr.WriteString(this.PredefinedFolder);
            wr.WriteEndElement();

            wr.WriteStartElement("ExportFormat");
            wr.WriteString(Enum.GetName(typeof(ExportFormat), this.ExportFormat));
            wr.WriteEndElement();

            wr.WriteStartElement("ExportAttachments");
            wr.WriteString(Enum.GetName(typeof(ExportAttachmentsMode), this.ExportAttachments));
            wr.WriteEndElement();

            wr.WriteStartElement("ActionForExistingFiles");
            wr.WriteString(Enum.GetName(typeof(ActionForExistedFiles), this.ActionForExistingFiles));
            wr.WriteEndElement();

            wr.WriteStartElement("DisplayDialogBeforeExport");
            wr.WriteString(this.DisplayDialogBeforeExport.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("IsForQuickExport");
            wr.WriteString(this.IsForQuickExport.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("TurnOnHistory");
            wr.WriteString(this.TurnOnHistory.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("OnAfterExportEachRemoveSrcMsg");
            wr.WriteString(this.IsOnAfterExportEachRemoveSrcMsg.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("OnAfterExportEachAsk");
            wr.WriteString(this.IsOnAfterExportEachAsk.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("OnAfterExportEach");
            wr.WriteString(this.IsOnAfterExportEach.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("OnAfterExportEachShellCommand");
            wr.WriteString(this.OnAfterExportEachShellCommand);
            wr.WriteEndElement();

            wr.WriteStartElement("OnAfterExportAllRemoveSrcMsg");
            wr.WriteString(this.IsOnAfterExportAllRemoveSrcMsg.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("OnAfterExportAllAsk");
            wr.WriteString(this.IsOnAfterExportAllAsk.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("OnAfterExportAllPrint");
            wr.WriteString(this.IsOnAfterExportAllPrint.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("OpenDestinationFolder");
            wr.WriteString(this.IsOpenDestinationFolder.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("OnAfterExportAll");
            wr.WriteString(this.IsOnAfterExportAll.ToString());
            wr.WriteEndElement();

            wr.WriteStartElement("OnAfterExportAllShellCommand");
            wr.WriteString(this.OnAfterExportAllShellCommand);
            wr.WriteEndElement();

            wr.WriteStartElement("HistoryFile");
            wr.WriteString(this.m_historyFile);
            wr.WriteEndElement();

            wr.WriteStartElement("ExportName");
            this.m_exportName.Save(wr);
            wr.WriteEndElement();

            wr.WriteStartElement("OutputFolder");
            this.m_outputFolder.Save(wr);
            wr.WriteEndElement();

            wr.WriteStartElement("CompressOutput");
            this.m_compressOutput.Save(wr);
            wr.WriteEndElement();
        }
    }
}
