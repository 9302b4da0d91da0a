/*
 * Handler signature for log events, passing the sender and a LogEventArgs.
 */
namespace MessageCenter
{
	public delegate void LogEventHandler(object sender, LogEventArgs args);	
}
