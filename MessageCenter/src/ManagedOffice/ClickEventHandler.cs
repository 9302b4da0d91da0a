/*
 * Click delegate: a COM-interface sender and a by-reference CancelDefault flag the handler can
 * set.
 */
using System.Runtime.InteropServices;

namespace ManagedOffice
{
	public delegate void ClickEventHandler([MarshalAs(UnmanagedType.Interface)] object sender, ref bool CancelDefault);
}
