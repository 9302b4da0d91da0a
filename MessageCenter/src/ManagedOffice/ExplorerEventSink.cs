using System.Runtime.InteropServices;

namespace ManagedOffice
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ExplorerEventSink : ComEventSink, UCOMIExplorerEvents
    {
        public ExplorerEventSink() { }

        public void Activated()
        {
            RaiseEvent(ActivatedEvent, this, System.EventArgs.Empty);
        }

        public void Closed()
        {
            RaiseEvent(ClosedEvent, this, System.EventArgs.Empty);
        }

        public void Deactivated()
        {
            RaiseEvent(DeactivatedEvent, this, System.EventArgs.Empty);
        }

        public void FolderSwitch()
        {
            RaiseEvent(FolderSwitchEvent, this, System.EventArgs.Empty);
        }

        public void SelectionChange()
        {
            RaiseEvent(SelectionChangeEvent, this, System.EventArgs.Empty);
        }

        public void ViewSwitch()
        {
            RaiseEvent(ViewSwitchEvent, this, System.EventArgs.Empty);
        }

        public void BeforeFolderSwitch([MarshalAs(UnmanagedType.IDispatch)] object newFolder, ref bool cancel)
        {
            BeforeFolderSwitchEventArgs e = new BeforeFolderSwitchEventArgs(newFolder, cancel);
            RaiseEvent(BeforeFolderSwitchEvent, this, e);
            cancel = e.Cancel;
        }

        public void BeforeViewSwitch([MarshalAs(UnmanagedType.Struct)] string newView, ref bool cancel)
        {
            BeforeViewSwitchEventArgs e = new BeforeViewSwitchEventArgs(newView, cancel);
            RaiseEvent(BeforeViewSwitchEvent, this, e);
            cancel = e.Cancel;
        }

        private static readonly object ActivatedEvent = new object();
        private static readonly object ClosedEvent = new object();
        private static readonly object DeactivatedEvent = new object();
        private static readonly object FolderSwitchEvent = new object();
        private static readonly object SelectionChangeEvent = new object();
        private static readonly object ViewSwitchEvent = new object();
        private static readonly object BeforeFolderSwitchEvent = new object();
        private static readonly object BeforeViewSwitchEvent = new object();
    }
}
