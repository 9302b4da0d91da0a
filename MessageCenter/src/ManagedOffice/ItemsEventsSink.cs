/*
 * Implements UCOMIItemsEvents so a COM items collection can report ItemAdd, and forwards the added
 * item through the base RaiseEvent under a static key.
 */
using System.Runtime.InteropServices;

namespace ManagedOffice
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ItemsEventsSink : ComEventSink, UCOMIItemsEvents
    {
        public ItemsEventsSink()
        {

        }

        public void ItemAdd(object item)
        {
            RaiseEvent(ItemAddEvent, item);
        }

        private static readonly object ItemAddEvent = new object();
    }
}
