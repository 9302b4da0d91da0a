/*
 * Implements UCOMItemEvents for a COM item and relays its callbacks to subscribers through the
 * base RaiseEvent, each under its own static key object. Arguments are passed into the event call
 * as objects, so a handler's change to Cancel reaches the COM caller only where the returned array
 * is copied back, as Send does.
 */
using System.Runtime.InteropServices;

namespace ManagedOffice
{
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ItemEventsSink : ComEventSink, UCOMItemEvents
    {
        public ItemEventsSink() { }

        public void Open([In] ref bool Cancel)
        {
            RaiseEvent(OpenEvent, Cancel);
        }

        public void Forward([In, MarshalAs(UnmanagedType.IDispatch)] object Forward, ref bool Cancel)
        {
            RaiseEvent(ForwardEvent, Forward, Cancel);
        }

        public void Close(ref bool Cancel)
        {
            RaiseEvent(CloseEvent, Cancel);
        }

        public void Read()
        {
            RaiseEvent(ReadEvent);
        }

        public void Reply(object Response, ref bool Cancel)
        {
            RaiseEvent(ReplyEvent, Response, Cancel);
        }

        public void ReplyAll(object Response, ref bool Cancel)
        {
            RaiseEvent(ReplyAllEvent, Cancel);
        }

        public void Send(ref bool Cancel)
        {
            // RaiseEvent returns the argument array after handlers run; copying args[0] back into
            // the ref parameter is what lets a handler cancel the send.
            object[] args = RaiseEvent(SendEvent, Cancel);
            Cancel = (bool)args[0];
        }

        public void Write(ref bool Cancel)
        {
        }

        public void AttachmentAdd(object Attachment)
        {
        }

        /// <summary>
        /// Keys are compared by object identity, so each event needs its own instance.
        /// </summary>
        private static readonly object OpenEvent = new object();
        private static readonly object ForwardEvent = new object();
        private static readonly object ReadEvent = new object();
        private static readonly object CloseEvent = new object();
        private static readonly object ReplyEvent = new object();
        private static readonly object ReplyAllEvent = new object();
        private static readonly object SendEvent = new object();
        private static readonly object WriteEvent = new object();
        private static readonly object AttachmentAddEvent = new object();
    }
}
