/*
 * Three application events; ComEvents names their sink class and COM interface GUID.
 */
namespace ManagedOffice
{
	[ComEvents(typeof(ApplicationEventsSink), "0006304E-0000-0000-C000-000000000046")]
	public interface ApplicationEvents
	{
		event ItemSendEventHandler ItemSend;
		event NewMailEventHandler NewMail;
		event QuitEventHandler Quit;
	}
}
