using System.Runtime.InteropServices;

namespace ManagedOffice
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class InspectorEventsSink : ComEventSink, UCOMIInspectorEvents
    {
        public InspectorEventsSink() { }

        public void Activate()
        {
            RaiseEvent(ActivateEvent);
        }

        public void Deactivate()
        {
            RaiseEvent(DeactivateEvent);
        }

        public void Close()
        {
            RaiseEvent(CloseEvent);
        }

        private static readonly object ActivateEvent = new object();
        private static readonly object DeactivateEvent = new object();
        private static readonly object CloseEvent = new object();
    }
}
