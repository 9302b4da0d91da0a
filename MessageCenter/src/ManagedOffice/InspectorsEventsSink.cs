/*
 * Implements UCOMIInspectorsEvents so a COM source can call NewInspector, and passes the inspector
 * object on through the base RaiseEvent under a private static key.
 */
using System.Runtime.InteropServices;

namespace ManagedOffice
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class InspectorsEventsSink : ComEventSink, UCOMIInspectorsEvents
    {
        public InspectorsEventsSink() { }

        public void NewInspector(object inspector)
        {
            RaiseEvent(NewInspectorEvent, inspector);
        }

        private static readonly object NewInspectorEvent = new object();

    }
}
