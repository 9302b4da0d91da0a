namespace ManagedOffice
{
	public enum OlObjectClass
	{
		olApplication = 0,
		olNamespace = 1,
		olFolder = 2,
		olRecipient = 4,
		olAttachment = 5,
		olAddressEntry = 8,
		olFolders = 15,
		olItems = 16,
		olRecipients = 17,
		olAttachments = 18,
		olExplorer = 34,
		olInspector = 35,
		olUserProperties = 38,
		olUserProperty = 39,
		olMail = 43,
		olExplorers = 60,
		olInspectors = 61,
		olSyncObject = 72,
		olSyncObjects = 73,
		olSelection = 74,
		olLink = 75,
		olLinks = 76,
		olViews = 79,
		olView = 80,
		olItemProperties = 98,
		olItemProperty = 99
	}
}
