/*
 * Handler signature that takes an item's EntryID and a location, for HTML export.
 */
namespace MessageCenter
{
	public delegate void DoExportToHTMLHandler(string EntryID, string location);
}
