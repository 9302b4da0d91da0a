/*
 * Handler signature taking a sender and a BeforeViewSwitchEventArgs.
 */
namespace ManagedOffice
{
	public delegate void BeforeViewSwitchEventHandler(object sender, BeforeViewSwitchEventArgs e);
}
