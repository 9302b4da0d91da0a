using System.Runtime.InteropServices;

namespace ManagedOffice
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class CommandBarButtonEventsSink : ComEventSink, UCOMICommandBarButtonEvents
    {
        public CommandBarButtonEventsSink() { }

        public void Click(object Ctrl, bool CancelDefault)
        {
            RaiseEvent(ClickEvent, Ctrl, CancelDefault);
        }

        private static readonly object ClickEvent = new object();
    }
}
