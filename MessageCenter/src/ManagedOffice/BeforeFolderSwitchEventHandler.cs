/*
 * Handler signature taking a sender and a BeforeFolderSwitchEventArgs.
 */
namespace ManagedOffice
{
	public delegate void BeforeFolderSwitchEventHandler(object sender, BeforeFolderSwitchEventArgs e);
}
