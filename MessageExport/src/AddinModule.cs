/*
 * Outlook add-in module that defines its command bar, context menu and main menu items, and on
 * initialize wraps the host application, sets the UI look by Outlook version, subscribes to
 * profile and exporter events, loads profiles and may try activation from a stored serial. Each
 * export button goes through ExportActiveProfile, which checks licensing state and calls
 * ExportByProfile. That resolves a profile, collects entry IDs with GetEIDListByProfile (the
 * selection, or a folder walk through AddFolder and AddMailItem) and passes them to MailExporter.
 * Per-message HTML saving is handled here through the exporter's DoExportToHTML event. Shared
 * state lives in Context.Instance and Session.Instance, and Context.Instance.OutlookApp must be
 * set in AddinInitialize before any export or profile path runs.
 */
namespace MessageExport
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Resources;
    using System.ComponentModel;
    using System.Drawing.Text;
    using System.Xml.Serialization;
    using System.IO;
    using System.Runtime.InteropServices;

    using AddinExpress.MSO;
    using AddinExpress.OL;
    using System.Xml.XPath;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using log4net;

    using DevExpress.LookAndFeel;

    using ManagedOffice;

    using MessageCenter;
    using MessageCenter.LogicProtect.License;

    using MessageExport.Forms;

    using DevExpress.UserSkins;

    #region " AddinModule "
    /// <summary>
    /// ADD-IN Express Automation add-in class
    /// </summary>
    [Guid("B27FA2F5-7B0E-4442-B3C5-4BC50E2D991B"), ProgId("MessageExport.AddinModule")]
    public class AddinModule
        : AddinExpress.MSO.ADXAddinModule
    {
        private AddinExpress.MSO.ADXOutlookAppEvents ADXOutlookAppEvents1;
        private AddinExpress.MSO.ADXOlExplorerCommandBar ADXOlExplorerCommandBar1;
        private AddinExpress.MSO.ADXOlFolderPage foldrMessageExport;
        private AddinExpress.MSO.ADXCommandBarButton cmdExport;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private AddinExpress.OL.ADXOlFormsCollectionItem ADXOlFormsCollectionItem1;
        private AddinExpress.MSO.ADXCommandBarButton cmdOptions;
        private AddinExpress.MSO.ADXContextMenu ADXContextMenu1;
        private AddinExpress.MSO.ADXCommandBarButton cmdContextExport;
        private System.Windows.Forms.ImageList imageList1;
        private AddinExpress.MSO.ADXOlExplorerMainMenu ADXOlExplorerMainMenu1;
        private AddinExpress.MSO.ADXCommandBarPopup cmdPopupMenu1;
        private AddinExpress.MSO.ADXCommandBarButton cmdMenuExport;
        private AddinExpress.MSO.ADXCommandBarButton cmdMenuWebsite;
        private AddinExpress.MSO.ADXCommandBarButton cmdMenuAbout;
        /// <summary>
        /// Drop-down of profile names; its ListIndex is one higher than the Items index of the same
        /// entry, see PopulateProfilesCombo and cmbProfiles_Change.
        /// </summary>
        private ADXCommandBarDropDownList cmbProfiles;
        private ADXCommandBarPopup ADXCommandBarPopup1;
        /// <summary>
        /// Container that owns every designer component; GetContainer creates it if it is still
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// AddinModule constructor
        /// </summary>
        public AddinModule()
        {
            // Creates every control and attaches the event handlers that drive the rest of the
            // module.
            this.InitializeComponent();
        }

        /// <summary>
        /// This method is required for Automation support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.ADXOutlookAppEvents1 = new AddinExpress.MSO.ADXOutlookAppEvents(this.components);
            this.ADXOlExplorerCommandBar1 = new AddinExpress.MSO.ADXOlExplorerCommandBar(this.components);
            this.cmdExport = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            cmbProfiles = new ADXCommandBarDropDownList(components);
            this.cmdOptions = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.foldrMessageExport = new AddinExpress.MSO.ADXOlFolderPage(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.ADXOlFormsCollectionItem1 = new AddinExpress.OL.ADXOlFormsCollectionItem(this.components);
            this.ADXContextMenu1 = new AddinExpress.MSO.ADXContextMenu(this.components);
            this.cmdContextExport = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.ADXOlExplorerMainMenu1 = new AddinExpress.MSO.ADXOlExplorerMainMenu(this.components);
            this.ADXCommandBarPopup1 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.cmdPopupMenu1 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.cmdMenuExport = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.cmdMenuWebsite = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.cmdMenuAbout = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            // 
            // ADXOlExplorerCommandBar1
            // 
            this.ADXOlExplorerCommandBar1.CommandBarName = "Message Export";
            this.ADXOlExplorerCommandBar1.CommandBarTag = "{CFCC8A44-F97A-4806-9C36-D0664DFC50B3}";
            this.ADXOlExplorerCommandBar1.Controls.Add(this.cmdExport);
            this.ADXOlExplorerCommandBar1.Controls.Add(this.cmbProfiles);
            this.ADXOlExplorerCommandBar1.Controls.Add(this.cmdOptions);
            this.ADXOlExplorerCommandBar1.Description = "{E84786E8-F7A0-4DCD-87E1-7BA5F5328366}";
            this.ADXOlExplorerCommandBar1.ItemTypes = AddinExpress.MSO.ADXOlExplorerItemTypes.olMailItem | AddinExpress.MSO.ADXOlExplorerItemTypes.olContactItem | AddinExpress.MSO.ADXOlExplorerItemTypes.olAppointmentItem | AddinExpress.MSO.ADXOlExplorerItemTypes.olTaskItem | AddinExpress.MSO.ADXOlExplorerItemTypes.olNoteItem;
            this.ADXOlExplorerCommandBar1.Position = AddinExpress.MSO.ADXMsoBarPosition.msoBarFloating;
            this.ADXOlExplorerCommandBar1.Temporary = true;
            this.ADXOlExplorerCommandBar1.UpdateCounter = 41;
            // 
            // cmdExport
            // 
            this.cmdExport.ControlTag = "{FD59A8B2-444E-4A5F-9515-546ABD6015F6}";
            this.cmdExport.Image = 3;
            this.cmdExport.ImageList = this.imageList1;
            this.cmdExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdExport.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIcon;
            this.cmdExport.Temporary = true;
            this.cmdExport.UpdateCounter = 22;
            this.cmdExport.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.cmdExport_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ImportInPST.png");
            this.imageList1.Images.SetKeyName(1, "export_web.png");
            this.imageList1.Images.SetKeyName(2, "Settings16x16.png");
            this.imageList1.Images.SetKeyName(3, "AddIn.png");
            // 
            // cmbProfiles
            // 
            this.cmbProfiles.ControlTag = "{A545CC53-FAB1-498b-8218-4A022E85266E}";
            this.cmbProfiles.Temporary = true;
            this.cmbProfiles.UpdateCounter = 13;
            this.cmbProfiles.Width = 200;
            this.cmbProfiles.Change += new AddinExpress.MSO.ADXChange_EventHandler(this.cmbProfiles_Change);
            // 
            // cmdOptions
            // 
            this.cmdOptions.Caption = "&Options...";
            this.cmdOptions.ControlTag = "{6FF47DD2-1AFC-4c47-96E7-7A5580C85BB2}";
            this.cmdOptions.Image = 2;
            this.cmdOptions.ImageList = this.imageList1;
            this.cmdOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdOptions.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonIcon;
            this.cmdOptions.Temporary = true;
            this.cmdOptions.UpdateCounter = 10;
            this.cmdOptions.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.cmdOptions_Click);
            // 
            // foldrMessageExport
            // 
            this.foldrMessageExport.FolderNames.AddRange(new string[] {
            "All Mail Folders"});
            this.foldrMessageExport.PageControl = null;
            this.foldrMessageExport.PageTitle = "Message Export";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Office 2007 Blue";
            // 
            // ADXContextMenu1
            // 
            this.ADXContextMenu1.CommandBarName = "Message Export";
            this.ADXContextMenu1.CommandBarTag = "{7D494689-57F1-4e90-A1BB-11C5ADFD9A94}";
            this.ADXContextMenu1.Controls.Add(this.cmdContextExport);
            this.ADXContextMenu1.Position = AddinExpress.MSO.ADXMsoBarPosition.msoBarFloating;
            this.ADXContextMenu1.SupportedApp = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.ADXContextMenu1.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.ADXContextMenu1.Temporary = true;
            this.ADXContextMenu1.UpdateCounter = 6;
            this.ADXContextMenu1.UseForRibbon = true;
            this.ADXContextMenu1.BeforeAddControls += new System.EventHandler(this.ADXContextMenu1_BeforeAddControls);
            // 
            // cmdContextExport
            // 
            this.cmdContextExport.Caption = "&Message Export...";
            this.cmdContextExport.ControlTag = "{D4597A6C-DD1B-46be-BCBC-9DA6FB1F8557}";
            this.cmdContextExport.Image = 2;
            this.cmdContextExport.ImageList = this.imageList1;
            this.cmdContextExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdContextExport.OlExplorerItemTypes = AddinExpress.MSO.ADXOlExplorerItemTypes.olMailItem | AddinExpress.MSO.ADXOlExplorerItemTypes.olContactItem | AddinExpress.MSO.ADXOlExplorerItemTypes.olAppointmentItem | AddinExpress.MSO.ADXOlExplorerItemTypes.olTaskItem | AddinExpress.MSO.ADXOlExplorerItemTypes.olNoteItem;
            this.cmdContextExport.OlInspectorItemTypes = AddinExpress.MSO.ADXOlInspectorItemTypes.olInspectorItemTypeNote | AddinExpress.MSO.ADXOlInspectorItemTypes.olInspectorItemTypeContact | AddinExpress.MSO.ADXOlInspectorItemTypes.olInspectorItemTypeMessage;
            this.cmdContextExport.Style = AddinExpress.MSO.ADXMsoButtonStyle.msoButtonAutomatic;
            this.cmdContextExport.Temporary = true;
            this.cmdContextExport.UpdateCounter = 12;
            this.cmdContextExport.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.cmdExport_Click);
            // 
            // ADXOlExplorerMainMenu1
            // 
            this.ADXOlExplorerMainMenu1.CommandBarName = "Message Export";
            this.ADXOlExplorerMainMenu1.CommandBarTag = "{80CAB96B-EE76-4963-8B13-5650EF97A886}";
            this.ADXOlExplorerMainMenu1.Controls.Add(this.ADXCommandBarPopup1);
            this.ADXOlExplorerMainMenu1.Position = AddinExpress.MSO.ADXMsoBarPosition.msoBarFloating;
            this.ADXOlExplorerMainMenu1.Temporary = true;
            this.ADXOlExplorerMainMenu1.UpdateCounter = 6;
            this.ADXOlExplorerMainMenu1.UseForRibbon = true;
            // 
            // ADXCommandBarPopup1
            // 
            this.ADXCommandBarPopup1.BeginGroup = true;
            this.ADXCommandBarPopup1.Caption = "&Addins";
            this.ADXCommandBarPopup1.Controls.Add(this.cmdPopupMenu1);
            this.ADXCommandBarPopup1.ControlTag = "{C0A7F571-32A4-4D15-8FC5-51195F71F390}";
            this.ADXCommandBarPopup1.Id = 30007;
            this.ADXCommandBarPopup1.Temporary = true;
            this.ADXCommandBarPopup1.UpdateCounter = 2;
            // 
            // cmdPopupMenu1
            // 
            this.cmdPopupMenu1.Caption = "Message Export";
            this.cmdPopupMenu1.Controls.Add(this.cmdMenuExport);
            this.cmdPopupMenu1.Controls.Add(this.cmdMenuWebsite);
            this.cmdPopupMenu1.Controls.Add(this.cmdMenuAbout);
            this.cmdPopupMenu1.ControlTag = "{93E557BF-3A6B-4ab2-A847-EDF3A04A00B6}";
            this.cmdPopupMenu1.Temporary = true;
            this.cmdPopupMenu1.UpdateCounter = 15;
            // 
            // cmdMenuExport
            // 
            this.cmdMenuExport.Caption = "&Message Export...";
            this.cmdMenuExport.ControlTag = "{D16F3911-C7AE-4594-A345-2FA0A111046B}";
            this.cmdMenuExport.Image = 2;
            this.cmdMenuExport.ImageList = this.imageList1;
            this.cmdMenuExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdMenuExport.Temporary = true;
            this.cmdMenuExport.UpdateCounter = 6;
            this.cmdMenuExport.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.cmdExport_Click);
            // 
            // cmdMenuWebsite
            // 
            this.cmdMenuWebsite.BeginGroup = true;
            this.cmdMenuWebsite.Caption = "Visit www.addin-vendor.example";
            this.cmdMenuWebsite.ControlTag = "{578EE8DE-66D7-4de7-A75E-2C23B0F958B6}";
            this.cmdMenuWebsite.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.cmdMenuWebsite.Temporary = true;
            this.cmdMenuWebsite.UpdateCounter = 4;
            this.cmdMenuWebsite.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.cmdMenuWebsite_Click);
            // 
            // cmdMenuAbout
            // 
            this.cmdMenuAbout.Caption = "About";
            this.cmdMenuAbout.ControlTag = "{9E7B5060-A772-403f-B698-2829E5FD69EE}";
            this.cmdMenuAbout.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.cmdMenuAbout.Temporary = true;
            this.cmdMenuAbout.UpdateCounter = 2;
            this.cmdMenuAbout.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.cmdMenuAbout_Click);
            // 
            // AddinModule
            // 
            this.AddinName = "Message Export";
            this.FolderPages.Add(this.foldrMessageExport);
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);
            this.OnError += new AddinExpress.MSO.ADXError_EventHandler(this.AddinModule_OnError);
            this.AddinStartupComplete += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinStartupComplete);
        }

        /// <summary>
        /// Lazily creates an empty container so callers never receive null, even before
        /// InitializeComponent has set the field.
        /// </summary>
        public override System.ComponentModel.IContainer GetContainer()
        {

            if (this.components == null)
            {
                this.components = new System.ComponentModel.Container();
            }
            return this.components;
        }

        /// <summary>
        /// This method Registers an Automation add-in and its COM components in the Windows Registry
        /// </summary>
        [System.Runtime.InteropServices.ComRegisterFunction()]
        public static void AddinRegister(System.Type t)
        {
            // Run during COM registration with the add-in type; the registry work is done by the
            // library's static helper, and AddinUnregister below mirrors it.
            AddinExpress.MSO.ADXAddinModule.ADXRegister(t);
        }

        /// <summary>
        /// This method Unregisters an Automation add-in and its COM components
        /// </summary>
        [System.Runtime.InteropServices.ComUnregisterFunction()]
        public static void AddinUnregister(System.Type t)
        {
            AddinExpress.MSO.ADXAddinModule.ADXUnregister(t);
        }

        /// <summary>
        /// This method uninstalls controls from Microsoft Office applications
        /// </summary>
        public override void UninstallControls()
        {
            base.UninstallControls();
        }

        #region " Skinner "

        /// <summary>
        /// Maps the Outlook version to a look-and-feel: 2007 uses the "Office 2007 Blue" skin, 2003
        /// the Office2003 style, 2002 UltraFlat and 2000 Style3D. Any other version keeps the skin
        /// name set in InitializeComponent.
        /// </summary>
        private void SetSkin(OlVersion olVersion)
        {
            if (OlVersion.OL2007 == olVersion)
                defaultLookAndFeel1.LookAndFeel.SetStyle(LookAndFeelStyle.Skin, true, false, "Office 2007 Blue");
            else if (OlVersion.OL2003 == olVersion)
                defaultLookAndFeel1.LookAndFeel.SetStyle(LookAndFeelStyle.Office2003, true, false, string.Empty);
            else if (OlVersion.OL2002 == olVersion)
                defaultLookAndFeel1.LookAndFeel.SetStyle(LookAndFeelStyle.UltraFlat, true, false, string.Empty);
            else if (olVersion == OlVersion.OL2000)
                defaultLookAndFeel1.LookAndFeel.SetStyle(LookAndFeelStyle.Style3D, true, false, string.Empty);

        }
        #endregion


        private void AddinModule_AddinInitialize(object sender, EventArgs e)
        {
            using (new Log("AddinModule_AddinInitialize"))
            {
                // Registers the extra skins before SetSkin runs, so the "Office 2007 Blue" skin
                // name can be applied.
                DevExpress.UserSkins.OfficeSkins.Register();

                // Every later Outlook call reads Context.Instance.OutlookApp, so this assignment
                // has to come before the session, profile and export code.
                Context.Instance.OutlookApp = (ManagedOffice.Application) COMWrapper.Wrap(HostApplication, typeof(ManagedOffice.Application));

                // The session needs the application before its OlVersion can be read for SetSkin.
                Session.Instance.Init(Context.Instance.OutlookApp);
                SetSkin(Session.Instance.OlVersion);

                // The bar is declared floating in the designer and is moved to the top once
                // startup is under way.
                ADXOlExplorerCommandBar1.Position = AddinExpress.MSO.ADXMsoBarPosition.msoBarTop;

                // Handlers are attached before Profiles.Load, so any change event raised during
                // loading reaches them; they touch the combo only once it is connected.
                Context.Instance.Profiles.ProfilesChanged += Profiles_ProfilesChanged;
                Context.Instance.Profiles.ActiveChanged += Profiles_ActiveChanged;

                MailExporter.DoExportToHTML += MailExporter_DoExportToHTML;




                Context.Instance.Profiles.Load();
                // Silent activation is tried only when not yet activated and a non-empty serial is
                // stored. The progress dialog is shown, refreshed and given a DoEvents pass so it
                // paints before the blocking Activate call.
                if (!Helper.IsActivated())
                {
                    var key = Helper.loadSerial();
                    if (key != null && key != string.Empty)
                    {
                        using (RegProgressDialog rd = new RegProgressDialog())
                        {
                            rd.Show();
                            rd.Refresh();
                            System.Windows.Forms.Application.DoEvents();

                            Helper.Activate(key, String.Empty, false);

                            rd.Hide();
                        }
                    }
                }



            }
        }

        /// <summary>
        /// Returns entry IDs for the profile's ExportTarget. SelectedItems reads the active
        /// explorer's selection; if any exception occurs there, the list collected so far is
        /// returned. Every other target picks one folder, the explorer's current folder or the
        /// profile's PredefinedFolder looked up by entry ID, and the WithSubfolders variants also
        /// walk its subfolders.
        /// </summary>
        public List<string> GetEIDListByProfile(ExportProfile ep)
        {
            List<string> eidList = new List<string>();

            if (ep.ExportTarget == ExportTarget.SelectedItems)
            {
                try
                {
                    Explorer activeExplorer = Context.Instance.OutlookApp.ActiveExplorer();
                    Selection items = activeExplorer.Selection;

                    // Outlook collections are one-based, so this counts from Count down to 1; with
                    // three selected items the IDs come out in order 3, 2, 1.
                    for (int i = items.Count; i > 0; i--)
                    {
                        AddMailItem(ref eidList, (MailItem)COMWrapper.Wrap(items[i], typeof(MailItem)));
                    }
                }
                catch
                {

                }
            }
            else
            {

                bool recursive = false;
                MAPIFolder f=null;
                if (ExportTarget.SelectedFolders == ep.ExportTarget)
                {
                    f = Context.Instance.OutlookApp.ActiveExplorer().CurrentFolder;
                }
                else if (ExportTarget.SelectedFoldersWithSubfolders == ep.ExportTarget)
                {
                    f = Context.Instance.OutlookApp.ActiveExplorer().CurrentFolder;
                    recursive = true;
                }
                else if (ExportTarget.PredefinedFolder == ep.ExportTarget)
                {
                    f = Context.Instance.OutlookApp.Session.GetFolderFromID(ep.PredefinedFolder, null);
                }
                else if (ExportTarget.PredefinedFolderWithSubfolders == ep.ExportTarget)
                {
                    f = Context.Instance.OutlookApp.Session.GetFolderFromID(ep.PredefinedFolder, null);
                    recursive = true;
                }

                AddFolder(f, recursive, ref eidList);
            }

            return eidList;
        }


        /// <summary>
        /// When not activated and the trial has expired, the export never runs: an OK in
        /// TrialExpiredDialog only opens OptionsForm. An unexpired trial and an activated copy both
        /// reach ExportByProfile with null, meaning the active profile.
        /// </summary>
        private void ExportActiveProfile()
        {
            if (!Helper.IsActivated())
            {
                if (Helper.IsExpired())
                {
                    using (TrialExpiredDialog d = new TrialExpiredDialog())
                    {
                        if (d.ShowDialog() == DialogResult.OK)
                        {
                            OptionsForm.Display();
                            return;
                        }
                    }
                }
                else
                {
                    // Shows an information box only; the export continues afterwards either way.
                    if (Session.Instance.LogReport.Text.EndsWith("/xxx"))
                    {
                        XtraMessageBox.Show(
                            "Some errors occurred while loading messageexport.exe.config element. Settings form may not be loaded correctly.\n" +
                            "Please send 'DEBUG' report for support purposes.", "Error occurred", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }

                    ExportByProfile(null);
                }
            }
            else
            {
                ExportByProfile(null);
            }
        }

        /// <summary>
        /// With p null, the active profile is resolved by name, and a missing name or missing
        /// profile is logged and ends the call. An empty ID list is logged as a warning. Any
        /// exception is swallowed and logged only as "Export failed", without its details.
        /// </summary>
        private void ExportByProfile(ExportProfile p)
        {
            using (var l = new Log("DoExportToHTML"))
            {
                try
                {

                    if (p == null)
                    {
                        if (Context.Instance.Profiles.Active == null)
                        {
                            l.Info("active profile is null");
                            return;
                        }
                        p = Context.Instance.Profiles.Item(Context.Instance.Profiles.Active);
                        if (p == null)
                        {
                            l.Info("active profile is not specified");

                            return;
                        }
                    }

                    // generate message id list.
                    List<string> eidList = GetEIDListByProfile(p);


                    if (eidList.Count < 1)
                    {
                        l.Warning("message selection is empty or folder is empty");

                        return;
                    }

                    if (p.DisplayDialogBeforeExport)
                    {
                        // Any result other than OK cancels the export before a MailExporter is
                        // created.
                        if (DialogResult.OK != ProfileForm.Show(Context.Instance.Profiles.Item(Context.Instance.Profiles.Active)))
                        {
                            return;
                        }
                    }

                    MailExporter exp = new MailExporter();

                    // Any DoExportToHTML events the exporter raises go to
                    // MailExporter_DoExportToHTML, which was subscribed in AddinInitialize.
                    exp.ExportMessages(eidList.ToArray(), p);
                }
                catch
                {
                    l.Warning("Export failed");
                }

            }

        }


        /// <summary>
        /// Rebuilds the combo items from the profile names and disables it when there are none. It
        /// then calls PopulateProfilesCombo, which resets the enabled states from the active
        /// profile and selects it.
        /// </summary>
        private void PopulateProfiles()
        {
            string[] profileNames = Context.Instance.Profiles.ToStringArray(true);
            cmbProfiles.Enabled = true;
            cmbProfiles.Items.Clear();

            if (profileNames.Length <= 0)
            {
                cmbProfiles.Enabled = false;
            }
            else
            {
                foreach (string item in profileNames)
                {
                    cmbProfiles.Items.Add(item);
                }
            }
            PopulateProfilesCombo();



        }

        /// <summary>
        /// The combo and both toolbar buttons are enabled only while an active profile name exists.
        /// The matching item is selected with a one-based index: a match at Items[0] sets ListIndex
        /// 1. With no match, ListIndex keeps its previous value.
        /// </summary>
        private void PopulateProfilesCombo()
        {
            String name = Context.Instance.Profiles.Active;
            cmbProfiles.Enabled = (null != name);
            cmdExport.Enabled = (null != name);
            cmdOptions.Enabled = (null != name);

            if (name == null)
            {
                cmbProfiles.Enabled = false;
            }
            else
            {
                cmbProfiles.Enabled = true;
                for (int i = 0; i < cmbProfiles.Items.Count; i += 1)
                {
                    String str = cmbProfiles.Items[i];
                    if (str == name)
                    {
                        cmbProfiles.ListIndex = i + 1;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the item by entry ID and saves it as HTML at outPath. A COMException is rethrown
        /// as a bare IOException with no COM detail; other exceptions pass through unchanged.
        /// </summary>
        private void MailExporter_DoExportToHTML(string eid, string outPath)
        {
            using (var l = new Log("MailExport_DoExportToHTML"))
            {

                try
                {
                    MailItem item = (MailItem)COMWrapper.Wrap(Context.Instance.OutlookApp.Session.GetItemFromID(eid, null), typeof(MailItem));
                    item.SaveAs(outPath, ManagedOffice.OlSaveAsType.olHTML);
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    throw new IOException();
                }


            }

        }

        /// <summary>
        /// Events that arrive before the combo is connected to Outlook are ignored;
        /// AddinStartupComplete fills the combo later.
        /// </summary>
        void Profiles_ProfilesChanged(Profiles sender)
        {
            if (cmbProfiles.IsConnected)
                PopulateProfiles();
        }

        void Profiles_ActiveChanged(Profiles sender)
        {
            if (cmbProfiles.IsConnected)
                this.PopulateProfilesCombo();
        }

        /// <summary>
        /// PopulateProfiles already ends with PopulateProfilesCombo, so the second call applies the
        /// same state again.
        /// </summary>
        private void AddinModule_AddinStartupComplete(object sender, EventArgs e)
        {
            PopulateProfiles();
            PopulateProfilesCombo();
        }
        

        /// <summary>
        /// Marks the error handled, logs it with the exception and hides all three command bars.
        /// </summary>
        private void AddinModule_OnError(ADXErrorEventArgs e)
        {
            using(var l = new Log("AddinModule error"))
            {
                e.Handled = true;

                l.Error("connect is broken", e.ADXError);

                this.ADXOlExplorerMainMenu1.Visible=false;
                this.ADXOlExplorerCommandBar1.Visible=false;
                this.ADXContextMenu1.Visible=false;
            }

        }




        /// <summary>
        /// With an expired trial, OK in the dialog opens OptionsForm. Otherwise the active profile
        /// is edited in ProfileForm, and the whole collection is saved only when the dialog returns
        /// OK.
        /// </summary>
        private void cmdOptions_Click(object sender)
        {
            if (!Helper.IsActivated() && Helper.IsExpired())
            {
                using (TrialExpiredDialog d = new TrialExpiredDialog())
                {
                    if (d.ShowDialog() == DialogResult.OK)
                    {
                        OptionsForm.Display();
                        return;
                    }
                }
            }
            else if (DialogResult.OK == ProfileForm.Show(Context.Instance.Profiles.Item(Context.Instance.Profiles.Active)))
            {
                Context.Instance.Profiles.Save();
            }
        }

        private void cmdExport_Click(object sender)
        {
            this.ExportActiveProfile();
        }




        /// <summary>
        /// Null wrapped items are skipped, so the list holds only real entry IDs.
        /// </summary>
        private void AddMailItem(ref List<string> eidList, MailItem item)
        {
            if (null != item)
            {
                eidList.Add(item.EntryID);
            }
        }



        /// <summary>
        /// Adds the folder's items from last to first, then, if recursive, walks each subfolder
        /// depth-first, also from last to first. Example: items X1 and X2 plus subfolder A holding
        /// Y1 give X2, X1, Y1.
        /// </summary>
        private void AddFolder(MAPIFolder folder, bool recursive, ref List<string> eidList)
        {
            for (int i = folder.Items.Count; i > 0; i--)
            {
                AddMailItem(
                    ref eidList,
                    (MailItem)COMWrapper.Wrap(folder.Items[i], typeof(MailItem)));
            }

            if (recursive)
            {
                for (int i = folder.Folders.Count; i > 0; i--)
                {
                    AddFolder(folder.Folders[i], recursive, ref eidList);
                }
            }
        }

        /// <summary>
        /// ListIndex is one-based and Items is zero-based, so ListIndex 1 picks Items[0].
        /// </summary>
        private void cmbProfiles_Change(object sender)
        {
            Context.Instance.Profiles.Active = cmbProfiles.Items[cmbProfiles.ListIndex - 1];
        }

        private void ADXContextMenu1_BeforeAddControls(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The About entry opens the same OptionsForm as the options paths.
        /// </summary>
        private void cmdMenuAbout_Click(object sender)
        {

            OptionsForm.Display();
        }

        private void cmdMenuWebsite_Click(object sender)
        {
            Help.ShowHelp(null, @"http://www.addin-vendor.example");
        }


        private void ADXCommandBarEdit1_Change(object sender)
        {
        }
    }
    #endregion

}
