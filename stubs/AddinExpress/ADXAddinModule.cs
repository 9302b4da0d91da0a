// Stand-in for Add-in Express (AddinExpress.MSO): the add-in module base class, its delegates and enums.
// A host connects a module (ConnectTo): it sets HostApplication, raises AddinInitialize, connects the command bars
// found among the module's components (GetContainer()) and raises AddinStartupComplete. An exception thrown by a handler
// of the add-in goes to OnError; if that does not set Handled, it is thrown on.
namespace AddinExpress.MSO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public delegate void ADXClick_EventHandler(object sender);
    public delegate void ADXChange_EventHandler(object sender);
    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);
    public delegate void ADXError_EventHandler(ADXErrorEventArgs e);

    [Flags]
    public enum ADXOlExplorerItemTypes
    {
        olMailItem = 1,
        olAppointmentItem = 2,
        olContactItem = 4,
        olTaskItem = 8,
        olNoteItem = 16
    }

    [Flags]
    public enum ADXOlInspectorItemTypes
    {
        olInspectorItemTypeMessage = 1,
        olInspectorItemTypeContact = 2,
        olInspectorItemTypeNote = 4
    }

    public enum ADXMsoBarPosition
    {
        msoBarTop = 1,
        msoBarFloating = 4
    }

    public enum ADXMsoButtonStyle
    {
        msoButtonAutomatic = 0,
        msoButtonIcon = 1
    }

    public enum ADXOfficeHostApp
    {
        ohaOutlook = 1
    }

    public class ADXErrorEventArgs : EventArgs
    {
        public ADXErrorEventArgs(Exception error)
        {
            ADXError = error;
        }

        public Exception ADXError { get; private set; }

        public bool Handled { get; set; }
    }

    public class ADXAddinModule : Component
    {
        public event ADXEvents_EventHandler AddinInitialize;
        public event ADXEvents_EventHandler AddinStartupComplete;
        public event ADXError_EventHandler OnError;

        public object HostApplication { get; private set; }

        public string AddinName { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        public List<ADXOlFolderPage> FolderPages { get; } = new List<ADXOlFolderPage>();

        /// <summary>The module's command bars: the ones among its container's components.</summary>
        public IList<ADXCommandBar> CommandBars
        {
            get { return GetContainer().Components.OfType<ADXCommandBar>().ToList(); }
        }

        public virtual IContainer GetContainer()
        {
            return null;
        }

        /// <summary>Office would remove the add-in's controls here; the stand-in's controls live only in the host's window.</summary>
        public virtual void UninstallControls()
        {
        }

        /// <summary>COM registration in the Windows registry: nothing to register where no Office runs.</summary>
        public static void ADXRegister(Type t)
        {
        }

        public static void ADXUnregister(Type t)
        {
        }

        /// <summary>The host loads the add-in.</summary>
        public void ConnectTo(object hostApplication)
        {
            HostApplication = hostApplication;
            Run(() => AddinInitialize?.Invoke(this, EventArgs.Empty));
            foreach (ADXCommandBar bar in CommandBars)
            {
                if (bar is ADXContextMenu menu)
                    Run(() => menu.RaiseBeforeAddControls());
                Connect(bar.Controls);
            }
            Run(() => AddinStartupComplete?.Invoke(this, EventArgs.Empty));
        }

        private void Connect(List<ADXCommandBarControl> controls)
        {
            foreach (ADXCommandBarControl control in controls)
            {
                control.Module = this;
                control.IsConnected = true;
                if (control is ADXCommandBarPopup popup)
                    Connect(popup.Controls);
            }
        }

        internal void Run(Action handler)
        {
            try
            {
                handler();
            }
            catch (Exception ex)
            {
                ADXErrorEventArgs e = new ADXErrorEventArgs(ex);
                OnError?.Invoke(e);
                if (!e.Handled)
                    throw;
            }
        }
    }
}
