/*
 * An add-in reduced to one read/write Connect flag.
 */
namespace ManagedOffice
{
	public interface COMAddIn
	{
		bool Connect { get; set; }
	}
}
