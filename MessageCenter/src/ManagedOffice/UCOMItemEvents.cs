/*
 * Declares a COM event interface for an item, imported by GUID rather than implemented in managed
 * code. Each method is one event, and COM identifies it by its DispId, not by its name or
 * position. Events with a Cancel flag take it by reference, so the value the handler leaves in it
 * flows back to the event source.
 */
namespace ManagedOffice
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	/// <summary>
	/// InterfaceType(2) makes this a dispatch-only interface, so calls arrive by dispatch ID and
	/// the order of the declarations does not matter.
	/// </summary>
	[ComImport, TypeLibType(4096), InterfaceType(2), Guid("0006303A-0000-0000-C000-000000000046")]
	public interface UCOMItemEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(61443)]
		void Open([In] ref bool Cancel);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(62568)]
		void Forward([In, MarshalAs(UnmanagedType.IDispatch)] object Forward, ref bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(61444)]
		void Close(ref bool Cancel);

		/// <summary>
		/// Read and AttachmentAdd take no Cancel flag, so a handler cannot write a value back
		/// through them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(61441)]
		void Read();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(62566)]
		void Reply(object Response, ref bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(62567)]
		void ReplyAll(object Response, [In] ref bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(61445)]
		void Send(ref bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(61442)]
		void Write(ref bool Cancel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(61451)]
		void AttachmentAdd(object Attachment);
	}
}
