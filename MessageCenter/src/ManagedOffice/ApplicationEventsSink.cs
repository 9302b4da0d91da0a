using System.Runtime.InteropServices;

namespace ManagedOffice
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ApplicationEventsSink : ComEventSink, UCOMIApplicationEvents
    {
        public ApplicationEventsSink() { }

        public void ItemSend(object item, ref bool cancel)
        {
            object[] args = RaiseEvent(ItemSendEvent, item, cancel);
            cancel = (bool)args[1];
        }

        public void NewMail()
        {
            RaiseEvent(NewMailEvent);
        }

        public void Quit()
        {
            RaiseEvent(QuitEvent);
        }

        private static readonly object ItemSendEvent = new object();
        private static readonly object NewMailEvent = new object();
        private static readonly object QuitEvent = new object();
    }
}
