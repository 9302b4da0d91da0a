/*
 * Handler signature for process-loop events, passing the sender and a ProcessLoopEventArgs.
 */
namespace MessageCenter
{
	public delegate void ProcessEventHandler(object sender, ProcessLoopEventArgs args);	
}
