using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ManagedOffice {
	/// <summary>Members shared by all objects of the Outlook automation object model.</summary>
	public interface Common : IDisposable {
		/// <summary>Provides the top level application object for the automation interface.</summary>
		Application Application { get; }
		/// <summary>Returns the application's top-level MAPI (Messaging Application Programming Interface) namespace (this is the MAPI custom object model).</summary>
		NameSpace Session { get; }
		/// <summary>Returns an Object indicating the parent of the object specified.</summary>
		object Parent { get; }
		/// <summary>Returns a value that indicates the object's class:</summary>
		ManagedOffice.OlObjectClass Class { get; }
	}


	/// <summary>Represents the window in which the contents of a folder are displayed.</summary>
	public interface Explorer : Common, ExplorerEvents, IDisposable {
		/// <summary>Returns a String representing the text in the title bar of the specified Explorer. The title bar shows the name of the current folder and application.</summary>
		string Caption { get; }
		/// <summary>Returns or sets the current Folder object for the specified Explorer.</summary>
		MAPIFolder CurrentFolder { get; set; }
		/// <summary>Represents the set of menus and toolbars available in the specified Explorer.</summary>
		CommandBars CommandBars { get; }
		/// <summary>Returns or sets the current View object for the specified Explorer, controlling the way items in the Explorer are presented.</summary>
		View CurrentView { get; set; }
		/// <summary>Returns the Views object for the specified Explorer.</summary>
		Views Views { get; }
		/// <summary>Returns a NavigationPane object, which represents the navigation pane for the specified Explorer.</summary>
		NavigationPane NavigationPane { get; }
		/// <summary>Returns a Selection object that represents the collection of items or objects currently selected in the specified Explorer.</summary>
		Selection Selection { get; }
		/// <summary>Deselects the specified folder in the navigation pane of the specified Explorer object.</summary>
		void DeselectFolder(MAPIFolder Folder);
		/// <summary>Selects the specified folder in the navigation pane of the specified Explorer object.</summary>
		void SelectFolder(MAPIFolder Folder);
		/// <summary>Shows or hides an OlPane element in the specified Explorer object.</summary>
		void ShowPane(OlPane Pane, bool Visible);
		/// <summary>Closes the Explorer window.</summary>
		void Close();
		/// <summary>Activates an Explorer object for viewing.</summary>
		void Display();
		/// <summary>Activates the Explorer object.</summary>
		void Activate();
	}


	/// <summary>Provides access to events (methods invoked by the Microsoft Outlook program in response to some action). All objects that raise events (for example, Application, Explorer, Inspector, and Items) come with a corresponding event interface.</summary>
	[ComEvents(typeof(ExplorerEventSink), "0006304F-0000-0000-C000-000000000046")]
	public interface ExplorerEvents {
		/// <summary>Occurs when the explorer window is in restored position, maximized position, or becomes the top most window in the active application.
		/// Not triggered for the Inspector object.</summary>
		event EventHandler Activated;
		/// <summary>Triggered when an inspector window is closed, a message window for an e-mail message window is closed, a folder window is closed, or an add-in is closed by the user for the Explorer object only.</summary>
		event EventHandler Closed;
		/// <summary>Occurs when the explorer window is no longer the active window. A window becomes active when it is restored to its previous position, maximized, or becomes the topmost window.</summary>
		event EventHandler Deactivated;
		/// <summary>Triggered when the Explorer object displays a new folder.</summary>
		event EventHandler FolderSwitch;
		/// <summary>Occurs when the selection changes for the explorer window.</summary>
		event EventHandler SelectionChange;
		/// <summary>Triggered when the Explorer object displays a new view of the current folder.</summary>
		event EventHandler ViewSwitch;
		/// <summary>Triggered when the user changes to a new folder in the Explorer object.</summary>
		event BeforeFolderSwitchEventHandler BeforeFolderSwitch;
		/// <summary>Triggered when the Explorer object changes to a new view of the current folder.</summary>
		event BeforeViewSwitchEventHandler BeforeViewSwitch;
	}


	/// <summary>Represents the collection of Explorer objects. Provides access to the individual Explorer objects. Corresponds to an individual file folder window (other than the main Outlook window) that displays the contents of a folder in a message store and allows for operations on those contents.</summary>
	public interface Explorers : Collection, Common {
		/// <summary>Returns the Explorer object with the specified integer index.</summary>
		Explorer this[int index] { get; }
		/// <summary>Creates and opens a new Explorer window for the specified folder object.</summary>
		Explorer Add(MAPIFolder folder, OlFolderDisplayMode mode);
	}


	/// <summary>Represents the collection of Folder objects. A collection of folders. Each Folder object corresponds to a single folder in Outlook. The contents of a folder are contained in an Items collection, accessible through the Folder object's Items property. Each Folder object also has a collection of Folder objects, corresponding to the subfolders it contains, accessible through its Folders property.</summary>
	public interface Folders : Collection, Common {
		/// <summary>Returns a Folder object that is one of the contents of a Folders collection.</summary>
		MAPIFolder this[object index]{ get; }
		/// <summary>Returns the first Folder object in the collection.</summary>
		MAPIFolder GetFirst();
	}


	/// <summary>Provides access to the events of a command bar button.</summary>
	[ComEvents(typeof(CommandBarButtonEventsSink), "000C0351-0000-0000-C000-000000000046")]
	public interface ICommandBarButtonEvents {
		/// <summary>Triggered when the command bar button is clicked.</summary>
		event ClickEventHandler Click;
	}


	/// <summary>Represents the prototype to the Inspector Events.</summary>
	[ComEvents(typeof(InspectorEventsSink), "0006307D-0000-0000-C000-000000000046")]
	public interface InspectorEvents {
		/// <summary>Triggered when the inspector window is active.</summary>
		event InspectorEvents_ActivateEventHandler OnActivate;
		/// <summary>Triggered when an inspector window, a message window for an e-mail message, or a folder window is closed, or when an add-in is closed by the user.</summary>
		event InspectorEvents_CloseEventHandler OnClose;
		/// <summary>Triggered when an inspector window is no longer the active window.</summary>
		event InspectorEvents_DeactivateEventHandler OnDeactivate;
	}


	/// <summary>Declaration for the Activate event.</summary>
	public delegate void InspectorEvents_ActivateEventHandler();


	/// <summary>Declaration for the Close event.</summary>
	public delegate void InspectorEvents_CloseEventHandler();


	/// <summary>Declaration for the Deactivate event.</summary>
	public delegate void InspectorEvents_DeactivateEventHandler();


	/// <summary>Represents the collection of Inspector objects. Provides access to the individual Inspector objects of Microsoft Outlook separate windows that display Outlook items and enable user interaction with the item and its data. Inspector objects enable access to property pages for selecting editing tools and modifying item properties.</summary>
	public interface Inspectors : Collection, Common, InspectorsEvents {
		/// <summary>Creates a new inspector object for a given Microsoft Outlook item.</summary>
		Inspector Add(object Item);
	}


	/// <summary>Provides access to events (methods invoked by the Microsoft Outlook program in response to some action). All objects that raise events (for example, Application, Explorer, Inspector, and Items) come with a corresponding event interface.</summary>
	[ComEvents(typeof(InspectorsEventsSink), "00063079-0000-0000-C000-000000000046")]
	public interface InspectorsEvents {
		/// <summary>Triggered for an Inspectors collection when a new item is created in Microsoft Outlook, for example, when a new mail message is opened in a new window. This event can also be triggered for existing items that open in a new window, including appointment items, contact items, e-mail message items, meeting items, mobile items, note items, post items, and task items.</summary>
		event NewInspectorEventHandler NewInspector;
	}


	/// <summary>Represent the prototype to the Items Add event.</summary>
	public delegate void ItemAddEventHandler([MarshalAs(UnmanagedType.IDispatch)] object item);


	/// <summary>Represent the prototype to the AttachmentAdd event.</summary>
	public delegate void ItemAttachmentAddEventHandler([In, MarshalAs(UnmanagedType.Interface)] object Attachment);


	/// <summary>Represent the prototype to the Close event.</summary>
	public delegate void ItemCloseEventHandler(ref bool Cancel);


	/// <summary>Provides access to events (methods invoked by the Microsoft Outlook program in response to some action). All objects that raise events (for example, Application, Explorer, Inspector, and Items) come with a corresponding event interface.</summary>
	[ComEvents(typeof(ItemEventsSink), "0006303A-0000-0000-C000-000000000046")]
	public interface ItemEvents {
		/// <summary>Triggered when each appointment appointment item is opened.</summary>
		event ItemOpenEventHandler ItemOpen;
		/// <summary>Triggered before an item is forwarded using the Inspector object's Forward method.</summary>
		event ItemForwardEventHandler ItemForward;
		/// <summary>Triggered when an item is being closed.
		/// You can cancel this event by setting Cancel to True.</summary>
		event ItemCloseEventHandler ItemClose;
		/// <summary>Occurs just before a user opens an item.</summary>
		event ItemReadEventHandler ItemRead;
		/// <summary>Triggered before an item is replied to using the reply menu item.</summary>
		event ItemReplyEventHandler ItemReply;
		/// <summary>Occurs when the item is replied to using the ReplyAll method.</summary>
		event ItemReplyAllEventHandler ItemReplyAll;
		/// <summary>Triggered when an item is sent.
		/// You can cancel this event by setting Cancel to True.</summary>
		event ItemSendEventHandler2 ItemSend;
	}


	/// <summary>Represent the prototype to the forward event.</summary>
	public delegate void ItemForwardEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Forward, [In] ref bool Cancel);


	/// <summary>Represent the prototype to the ItemOpen event.</summary>
	public delegate void ItemOpenEventHandler(ref bool Cancel);


	/// <summary>Represents the custom properties of an item. Contains a collection of ItemProperty objects, which store information about item properties that have been defined for an item.</summary>
	public interface ItemProperties : Collection, Common {
		/// <summary>Returns a single ItemProperty object from an ItemProperties collection. Read/write.</summary>
		ItemProperty this[object Index] { get; }
		/// <summary>Creates a new custom user property for an item in Microsoft Outlook.</summary>
		ItemProperty Add(string Name, ManagedOffice.OlUserPropertyType Type, object AddToFolderFields, object DisplayFormat);
	}


	/// <summary>Represents a custom property that has been defined for a Microsoft Outlook item.</summary>
	public interface ItemProperty : Common, IDisposable {
		/// <summary>Returns or sets the formula that defines a formulated user field.</summary>
		string Formula { get; set; }
		/// <summary>Returns the name of the specified UserProperty object.</summary>
		string Name { get; }
		/// <summary>Returns an OlUserPropertyType indicating the data type of the property.</summary>
		ManagedOffice.OlUserPropertyType Type { get; }
		/// <summary>Returns the definition of a formulated formula, which is used to validate data entered into the field.</summary>
		string ValidationFormula { get; }
		/// <summary>Returns the text validation label for the formulated user field.</summary>
		string ValidationText { get; }
		/// <summary>Returns or sets the value of a UserProperty object, which is associated with an item in a collection. Note: Formulated fields are read-only.</summary>
		object Value { get; set; }
		/// <summary>Deletes a UserProperty object from a collection. The deletion stores until you call the Item.Save method or the appropriate Save method of another Outlook item that contains the user-defined property (such as an AppointmentItem.Save method).</summary>
		void Delete();
		/// <summary>Returns True if a property is a custom user property and can be deleted.</summary>
		bool IsUserProperty{ get; }

	}


	/// <summary>Represent the prototype to the ItemRead event.</summary>
	public delegate void ItemReadEventHandler();


	/// <summary>Represent the prototype to the ItemReplyAll event.</summary>
	public delegate void ItemReplyAllEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Response, [In] ref bool Cancel);


	/// <summary>Represent the prototype to the ItemReply event.</summary>
	public delegate void ItemReplyEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Response, [In] ref bool Cancel);


	/// <summary>Represent the prototype to the ItemSend event.</summary>
	public delegate void ItemSendEventHandler([MarshalAs(UnmanagedType.IDispatch)] object item, ref bool CancelDefault);


	/// <summary>Represent the prototype to the ItemSend event.</summary>
	public delegate void ItemSendEventHandler2([In] ref bool Cancel);


	/// <summary>Represents a collection of all the items in a specified folder, such as e-mail messages or contacts. Contains only those items created by the user.</summary>
	public interface Items : Collection, Common, ItemsEvents {
		/// <summary>Returns the item that is an item of the collection with the specified index.</summary>
		object this[object index] { get; }
		/// <summary>Returns the first item in a Items collection.</summary>
		object GetFirst();
		/// <summary>Returns the last item in a Items collection.</summary>
		object GetLast();
		/// <summary>Creates a new item of the specified type. The item is added to the collection. Inspect the item's Class property to determine its type.</summary>
		object Add(OlItemType type);
	}


	/// <summary>Provides access to events (methods invoked by the Microsoft Outlook program in response to some action). All objects that raise events (for example, Application, Explorer, Inspector, and Items) come with a corresponding event interface.</summary>
	[ComEvents(typeof(ItemsEventsSink), "00063077-0000-0000-C000-000000000046")]
	public interface ItemsEvents {
		/// <summary>Triggered whenever an item is added to the collection referenced by the object variable.</summary>
		event ItemAddEventHandler ItemAdd;
	}


	/// <summary>Represents a link from an Outlook item to another Outlook item.</summary>
	public interface Link : Common {
		/// <summary>Returns the display name of an object or a link.</summary>
		string Name { get; }
		/// <summary>Returns the item type of the specified link.</summary>
		OlObjectClass Type { get; }
		/// <summary>Returns an object representing the element to which the link refers.</summary>
		object Item { get; }
	}


	/// <summary>Represents the collection of Link objects of an Outlook item.</summary>
	public interface Links : Collection, Common {
		/// <summary>Returns a Link object from a Links collection.</summary>
		Link this[object Index]{ get; }
		/// <summary>Adds a link to the specified item to the collection.</summary>
		Link Add(object Item);
		/// <summary>Removes a Link object from the collection.</summary>
		void Remove(object Index);
	}


	/// <summary>Represents a Microsoft Outlook folder.</summary>
	public interface MAPIFolder : Common {
		/// <summary>Returns a unique identifier for this folder. This identifier persists across sessions, so your application can store the identifier and use it across sessions to return to the folder.</summary>
		string EntryID { get; }
		/// <summary>Returns a Folders collection that represents all the folders that are contained within the specified folder.</summary>
		Folders Folders { get; }
		/// <summary>Activates the Outlook window, selects the view indicated by the argument, and displays the specified folder in the view.</summary>
		void Display();
		/// <summary>Returns a String representing the fully qualified path to the folder, including the data file with trailing backslashes.</summary>
		string FullFolderPath { get; }
		/// <summary>Returns an Items collection representing all items within the specified folder.</summary>
		Items Items { get; }
		/// <summary>Returns a View object for the current view of the specified folder</summary>
		View CurrentView { get; }
		/// <summary>Provides access to the Views object for a specified folder. Returns a Views object.</summary>
		Views Views { get; }
	}


	/// <summary>Represents an Outlook e-mail message.</summary>
	public interface MailItem : Common, Item, ItemEvents {
		/// <summary>Returns the recipients of the specified item.</summary>
		Recipients Recipients { get; }
		/// <summary>Forwards the item.</summary>
		ManagedOffice.MailItem Forward();
		/// <summary>Replies to the sender of the item.</summary>
		ManagedOffice.MailItem Reply();
		/// <summary>Indicates whether or not the mail message has been sent.</summary>
		bool Sent();
		/// <summary>Returns a String representing the display name of the current user.</summary>
		string ReceivedByName { get; }
		/// <summary>Returns or sets a semicolon delimited String list of display names for the carbon copy (CC) recipients for the item. Recipients that have not yet been resolved are semicolon-delimited. Resolved recipients are represented by quote-enclosed strings.</summary>
		string CC { get; set; }
		/// <summary>Returns or sets a semicolon-delimited String list of DisplayName values specifying the blind carbon copy (BCC) recipients for the item.</summary>
		string BCC { get; set; }
		/// <summary>Returns or sets a semicolon-delimited string list of display names for the specified recipient on the task or message to-do item.</summary>
		string To { get; set; }
	}


	/// <summary>Represents the MAPI Message object.</summary>
	[ComProgId("CDO.Message")]
	public interface Message : IDisposable
	{
		/// <summary>Returns or sets a Boolean value that determines whether CDO writes the MIME representation of the message to an IStream interface.</summary>
		bool MimeFormatted { get; set; }
		/// <summary>Creates a MIME-formatted body part that contains the object and subordinate content specified by URL parameter.</summary>
		void CreateMHTMLBody(string URL, CdoMHTMLFlags Flags, string UserName, string Password);
		/// <summary>Returns an IStream interface to the Stream object in the Stream field of the fields collection. This provides interface compatibility with other Collaboration Data Objects Web initiatives that support MIME.</summary>
		Stream GetStream();
	}


	/// <summary>Bar dock positions.</summary>
	public enum MsoBarPosition
	{
		/// <summary>Bottom dock area.</summary>
		msoBarBottom     = 3,
		/// <summary>Floating.</summary>
		msoBarFloating   = 4,
		/// <summary>Left dock area.</summary>
		msoBarLeft       = 0,
		/// <summary>Menu bar dock area.</summary>
		msoBarMenuBar    = 6,
		/// <summary>Popup.</summary>
		msoBarPopup      = 5,
		/// <summary>Right dock area.</summary>
		msoBarRight      = 2,
		/// <summary>Top dock area.</summary>
		msoBarTop        = 1,
	}


	/// <summary>Bar protection guards against user changes.</summary>
	public enum MsoBarProtection
	{
		/// <summary>Disables dock changes.</summary>
		msoBarNoChangeDock         = 0x10,
		/// <summary>Disables visibility changes.</summary>
		msoBarNoChangeVisible      = 8,
		/// <summary>Disables the Customize dialog.</summary>
		msoBarNoCustomize          = 1,
		/// <summary>Disables docking to horizontal dock areas.</summary>
		msoBarNoHorizontalDock     = 0x40,
		/// <summary>Disables user dragging.</summary>
		msoBarNoMove               = 4,
		/// <summary>No protection.</summary>
		msoBarNoProtection         = 0,
		/// <summary>Disables user resizing.</summary>
		msoBarNoResize             = 2,
		/// <summary>Disables docking to vertical dock areas.</summary>
		msoBarNoVerticalDock       = 0x20,
	}


	/// <summary>Bar types.</summary>
	public enum MsoBarType
	{
		/// <summary>Main menu bar (top-level menu bar).</summary>
		msoBarTypeMenuBar   = 1,
		/// <summary>Normal bar (toolbar).</summary>
		msoBarTypeNormal    = 0,
		/// <summary>Shortcut menu.</summary>
		msoBarTypePopup     = 2,
	}


	/// <summary>Button states.</summary>
	public enum MsoButtonState
	{
		/// <summary>Pressed in (if commandbar button style).</summary>
		msoButtonDown    = -1,
		/// <summary>No button is checked (if check box style).</summary>
		msoButtonMixed   = 2,
		/// <summary>Not pressed in (if commandbar button style).</summary>
		msoButtonUp      = 0,
	}


	/// <summary>Command bar button hyperlink types.</summary>
	public enum MsoCommandBarButtonHyperlinkType
	{
		/// <summary>Insert picture.</summary>
		msoCommandBarButtonHyperlinkInsertPicture   = 2,
		/// <summary>No hyperlink.</summary>
		msoCommandBarButtonHyperlinkNone            = 0,
		/// <summary>Open.</summary>
		msoCommandBarButtonHyperlinkOpen            = 1,
	}


	/// <summary>Control Types.</summary>
	public enum MsoControlType
	{
		/// <summary>ActiveX control.</summary>
		msoControlActiveX                = 22,
		/// <summary>AutoCompleteCombo control.</summary>
		msoControlAutoCompleteCombo      = 26,
		/// <summary>Button.</summary>
		msoControlButton                 = 1,
		/// <summary>Split button with button style.</summary>
		msoControlButtonDropdown         = 5,
		/// <summary>Button/menu style Popup Control.</summary>
		msoControlButtonPopup            = 12,
		/// <summary>ComboBox control.</summary>
		msoControlComboBox               = 4,
		/// <summary>Placeholder for a custom control.</summary>
		msoControlCustom                 = 0,
		/// <summary>Drop-down control.</summary>
		msoControlDropdown               = 3,
		/// <summary>Edit box.</summary>
		msoControlEdit                   = 2,
		/// <summary>ExpandingGrid control.</summary>
		msoControlExpandingGrid          = 16,
		/// <summary>Gauge Control.</summary>
		msoControlGauge                  = 19,
		/// <summary>Generic drop-down Control.</summary>
		msoControlGenericDropdown        = 8,
		/// <summary>GraphicCombo control.</summary>
		msoControlGraphicCombo           = 20,
		/// <summary>Graphic drop-down.</summary>
		msoControlGraphicDropdown        = 9,
		/// <summary>Graphical menu style popup control.</summary>
		msoControlGraphicPopup           = 11,
		/// <summary>Grid control.</summary>
		msoControlGrid                   = 18,
		/// <summary>Label control.</summary>
		msoControlLabel                  = 15,
		/// <summary>LabelEx control.</summary>
		msoControlLabelEx                = 24,
		/// <summary>OCX drop-down.</summary>
		msoControlOCXDropdown            = 7,
		/// <summary>Outlook-style pane.</summary>
		msoControlPane                   = 21,
		/// <summary>Menu style Popup control.</summary>
		msoControlPopup                  = 10,
		/// <summary>Spinner control.</summary>
		msoControlSpinner                = 23,
		/// <summary>Split button with an MRU list.</summary>
		msoControlSplitButtonMRUPopup    = 14,
		/// <summary>Split button with menu style.</summary>
		msoControlSplitButtonPopup       = 13,
		/// <summary>Drop-down with label.</summary>
		msoControlSplitDropdown          = 6,
		/// <summary>SplitExpanding Grid control.</summary>
		msoControlSplitExpandingGrid     = 17,
		/// <summary>Work pane control.</summary>
		msoControlWorkPane               = 25,
	}


	/// <summary>The NameSpace object is the top-level object of the MAPI custom object model. NameSpace is also a Folder object. You use NameSpace methods to perform logon and logoff.</summary>
	public interface NameSpace : Common, IDisposable {
		/// <summary>Returns the collection of root-level Folder objects in the namespace.</summary>
		Folders Folders { get; }
		/// <summary>Returns a default Folder object of the specified type for the current profile.</summary>
		MAPIFolder GetDefaultFolder(OlDefaultFolders type);
		/// <summary>Returns a MAPIFolder object based on its identifier and the identifier of its store.</summary>
		MAPIFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore);
		/// <summary>Returns an Outlook item based on its identifier and the identifier of its store.</summary>
		object GetItemFromID(string EntryIDItem, object EntryIDStore);
		/// <summary>Returns a Folder object that represents a Microsoft Exchange server folder owned by another Exchange Mailbox user account (a shared folder), or a folder visible to the current user that is owned by another Exchange Mailbox user account (a public folder).</summary>
		MAPIFolder GetSharedDefaultFolder(Recipient Recipient, OlDefaultFolders FolderType);
		/// <summary>Prompts the user to log off from the currently active profile.</summary>
		void Logoff();
		/// <summary>Prompts the user to log on to the session.</summary>
		void Logon(object Profile, object Password, object ShowDialog, object NewSession);
		/// <summary>Displays a Select Folder dialog box, allowing a user to select a single folder. Returns the Folder object for the selected folder. Read-only.</summary>
		MAPIFolder PickFolder();
		/// <summary>This method is only available when the user is connected to an Exchange Server account.
		/// Note: This object model has been deprecated for use with Microsoft Outlook 2002 and later. Disconnected and synchronization technology is effectively eliminated by the use of caching in Microsoft Exchange Server and the frequent connectivity enabled by modern network/Internet connections.
		/// Updates the headers of messages in the Microsoft Outlook Inbox by retrieving the latest versions from the server.</summary>
		void RefreshRemoteHeaders();
		/// <summary>Returns the collection of SyncObject objects representing all the programmatically controllable send/receive groups.
		/// Note: This object model has been deprecated for use with Microsoft Outlook 2002 and later. Disconnected and synchronization technology is effectively eliminated by the use of caching in Microsoft Exchange Server and the frequent connectivity enabled by modern network/Internet connections.</summary>
		SyncObjects SyncObjects { get; }
		/// <summary>Adds a new store (Outlook data file, *.pst) to the current profile.</summary>
		void AddStore(object Store);
		/// <summary>Removes a store (Microsoft Outlook data file) from the current profile session.</summary>
		void RemoveStore(MAPIFolder Folder);
		/// <summary>Returns True if the user is connected to a network server.
		/// Note: This object model has been deprecated for use with Microsoft Outlook 2002 and later. Disconnected and synchronization technology is effectively eliminated by the use of caching in Microsoft Exchange Server and the frequent connectivity enabled by modern network/Internet connections.</summary>
		bool Offline{ get; }
		/// <summary>Enables dialing from Microsoft Outlook.
		/// 	The Dial method is available only when:
		/// The user is connected to a MAPI service that supports automatic dialing.
		/// The Contact item contains a telephone number associated with a speed dial button.</summary>
		void Dial(object ContactItem);
		/// <summary>Returns the underlying message store provider, such as CDO (Collaboration Data Objects for Windows) or Redemption.
		/// Read-only.</summary>
		object MAPIOBJECT{ get; }
		/// <summary>Allows for the creation of otherwise invalid Microsoft Outlook data files (*.pst). Specifically, allows for the creation of data files that are not of the default storage format type (ANSI).</summary>
		void AddStoreEx(object Store, OlStoreType Type);
		/// <summary>Provides access to the Recipient object that represents the person currently logged on to the current MAPI session. The Recipient object is the sender of the item on which it occurs.</summary>
		Recipient CurrentUser { get; }
	}


	/// <summary>Represents individual navigation modules within the Navigation Pane. See Also CurrentModule, with the example for an illustration.</summary>
	public interface NavigationModule : Common {
		/// <summary>Returns a string representing the name of the specified navigation module. For a list of possible values, see the description of the CurrentModule property.</summary>
		string Name { get; }
		/// <summary>Returns or sets the position of the specified navigation module.</summary>
		int Position { get; set; }
	}


	/// <summary>Represents the Outlook Navigation Pane.</summary>
	public interface NavigationPane : Common {
		/// <summary>Returns or sets the current navigation module.</summary>
		NavigationModule CurrentModule	{ get; set; }
	}


	/// <summary>Represent the prototype to the NewInspector event.</summary>
	public delegate void NewInspectorEventHandler([MarshalAs(UnmanagedType.Interface)] object inspector);


	/// <summary>Represent the prototype to the NewMail event.</summary>
	public delegate void NewMailEventHandler();


	/// <summary>Attachment types.</summary>
	public enum OlAttachmentType
	{
		/// <summary>Reference to an item or file on the MAPI message store, Microsoft Exchange Server, or file system that is represented by an icon.</summary>
		olByReference   = 4,
		/// <summary>Copy of an item or file.</summary>
		olByValue       = 1,
		/// <summary>Embedded item.</summary>
		olEmbeddeditem  = 5,
		/// <summary>Linked or embedded OLE (Object Linking and Embedding) object.</summary>
		olOLE           = 6,
	}


	/// <summary>Specifies the body type for an item.</summary>
	public enum OlBodyFormat
	{
		/// <summary>Item body is formatted in HTML.</summary>
		olFormatHTML         = 2,
		/// <summary>Item body is formatted in plain text.</summary>
		olFormatPlain        = 1,
		/// <summary>Item body is formatted in Microsoft Exchange rich text.</summary>
		olFormatRichText     = 3,
		/// <summary>Item body format is unspecified.</summary>
		olFormatUnspecified  = 0,
	}


	/// <summary>Display types.</summary>
	public enum OlDisplayType
	{
		/// <summary>Messaging user.</summary>
		olAgent           = 3,
		/// <summary>Distribution list.</summary>
		olDistList        = 1,
		/// <summary>Forum.</summary>
		olForum           = 2,
		/// <summary>Server.</summary>
		olOrganization    = 4,
		/// <summary>Private distribution list. Distribution list created by a user.</summary>
		olPrivateDistList = 5,
		/// <summary>Remote mail user.</summary>
		olRemoteUser      = 6,
		/// <summary>User.</summary>
		olUser            = 0,
	}


	/// <summary>Specifies the download state of the item in the OST file; whether the complete message is downloaded / open, or header only (offline mode).</summary>
	public enum OlDownloadState
	{
		/// <summary>Full item</summary>
		olFullItem     = 1,
		/// <summary>Header only</summary>
		olHeaderOnly   = 0,
	}


	/// <summary>Editor types.</summary>
	public enum OlEditorType
	{
		/// <summary>HTML editor is used for composing and editing messages.</summary>
		olEditorHTML    = 2,
		/// <summary>Rich Text editor is used for composing and editing messages.</summary>
		olEditorRTF     = 3,
		/// <summary>Plain-text editor is used for composing and editing messages.</summary>
		olEditorText    = 1,
		/// <summary>Microsoft Word is used for composing and editing messages.</summary>
		olEditorWord    = 4,
	}


	/// <summary>Display modes.</summary>
	public enum OlFolderDisplayMode
	{
		/// <summary>Folder-only view.</summary>
		olFolderDisplayFolderOnly   = 1,
		/// <summary>No navigation view.</summary>
		olFolderDisplayNoNavigation = 2,
		/// <summary>Normal view.</summary>
		olFolderDisplayNormal       = 0,
	}


	/// <summary>Property values for specifying what should happen when an Inspector is closed.</summary>
	public enum OlInspectorClose
	{
		/// <summary>Discard the changes made to the item or attachment and cancel the default behavior of the event (stop saving).</summary>
		olDiscard        = 1,
		/// <summary>Prompt the user to save the changes. If changes are made to the item or attachment, Outlook cancels the default behavior of the event, and the changes will not saved unless the Save method is called. If no changes have been made, the Inspector is closed without prompting the user.
		/// This option is not available for InspectorSite objects.</summary>
		olPromptForSave  = 2,
		/// <summary>Save the changes made to the item or attachment.</summary>
		olSave           = 0,
	}


	/// <summary>Display type</summary>
	public enum OlPane
	{
		/// <summary>Navigation Pane.</summary>
		olNavigationPane  = 4,
		/// <summary>Reading Pane</summary>
		olPreview         = 3,
		/// <summary>To-Do Bar.</summary>
		olToDoBar         = 5,
	}


	/// <summary>Remote statuses.</summary>
	public enum OlRemoteStatus
	{
		/// <summary>Marked for copying.</summary>
		olMarkedForCopy      = 3,
		/// <summary>Marked for deletion.</summary>
		olMarkedForDelete    = 4,
		/// <summary>Marked for downloading.</summary>
		olMarkedForDownload  = 2,
		/// <summary>None.</summary>
		olRemoteStatusNone   = 0,
		/// <summary>Not marked.</summary>
		olUnMarked           = 1,
	}


	/// <summary>Response statuses.</summary>
	public enum OlResponseStatus
	{
		/// <summary>Attendee has accepted.</summary>
		olResponseAccepted      = 3,
		/// <summary>Attendee has declined.</summary>
		olResponseDeclined      = 4,
		/// <summary>No response.</summary>
		olResponseNone          = 0,
		/// <summary>Not yet responded.</summary>
		olResponseNotResponded  = 5,
		/// <summary>Organized.</summary>
		olResponseOrganized     = 1,
		/// <summary>Attendee has tentatively accepted.</summary>
		olResponseTentative     = 2,
	}


	/// <summary>Save as file types.</summary>
	public enum OlSaveAsType
	{
		/// <summary>Text file (.txt).</summary>
		olTXT           = 0,
		/// <summary>Rich-Text file (.rtf).</summary>
		olRTF           = 1,
		/// <summary>Office template (.oft).</summary>
		olTemplate      = 2,
		/// <summary>Outlook message format (.msg).</summary>
		olMSG           = 3,
		/// <summary>Word format with Outlook e-mail header (.doc).</summary>
		olDoc           = 4,
		/// <summary>HTML format file (.htm, .html).</summary>
		olHTML          = 5,
		/// <summary>vCard format (.vcf).</summary>
		olVCard         = 6,
		/// <summary>vCalendar format (.vcs).</summary>
		olVCal          = 7,
		/// <summary>iCalendar format (.ics).</summary>
		olICal          = 8,
	}


	/// <summary>Sensitivity values.</summary>
	public enum OlSensitivity
	{
		/// <summary>Confidential.</summary>
		olConfidential    = 3,
		/// <summary>None (normal).</summary>
		olNormal          = 0,
		/// <summary>Personal.</summary>
		olPersonal        = 1,
		/// <summary>Private.</summary>
		olPrivate         = 2,
	}


	/// <summary>Store type.</summary>
	public enum OlStoreType
	{
		/// <summary>ANSI (deprecated in Outlook 2003).</summary>
		olStoreANSI         = 3,
		/// <summary>Default storage.</summary>
		olStoreDefault      = 1,
		/// <summary>Unicode (added in Outlook 2003).</summary>
		olStoreUnicode      = 2,
	}


	/// <summary>Tracking status for recipients.</summary>
	public enum OlTrackingStatus
	{
		/// <summary>Delivered.</summary>
		olTrackingDelivered          = 1,
		/// <summary>No tracking information is available for the recipient.</summary>
		olTrackingNone               = 0,
		/// <summary>Not delivered.</summary>
		olTrackingNotDelivered       = 2,
		/// <summary>Not read.</summary>
		olTrackingNotRead            = 3,
		/// <summary>Read.</summary>
		olTrackingRead               = 6,
		/// <summary>Recall failure.</summary>
		olTrackingRecallFailure      = 4,
		/// <summary>Recall success</summary>
		olTrackingRecallSuccess      = 5,
		/// <summary>Replied.</summary>
		olTrackingReplied            = 7,
	}


	/// <summary>Types of custom user properties.</summary>
	public enum OlUserPropertyType
	{
		/// <summary>Combination.</summary>
		olCombination        = 19, // 0x00000013
		/// <summary>Currency.</summary>
		olCurrency           = 14, // 0x0000000E
		/// <summary>Date/Time.</summary>
		olDateTime           = 5,
		/// <summary>Duration.</summary>
		olDuration           = 7,
		/// <summary>Formula.</summary>
		olFormula            = 18, // 0x00000012
		/// <summary>Keywords.</summary>
		olKeywords           = 11, // 0x0000000B
		/// <summary>Integer.</summary>
		olNumber             = 3,
		/// <summary>Private.</summary>
		olOutlookInternal    = 0,
		/// <summary>Percent.</summary>
		olPercent            = 12, // 0x0000000C
		/// <summary>Text.</summary>
		olText               = 1,
		/// <summary>Yes/No.</summary>
		olYesNo              = 6,
	}


	/// <summary>Window state.</summary>
	public enum OlWindowState
	{
		/// <summary>Maximized.</summary>
		olMaximized     = 0,
		/// <summary>Minimized.</summary>
		olMinimized     = 1,
		/// <summary>Normal window.</summary>
		olNormalWindow  = 2,
	}


	/// <summary>Represents the prototype to the Application Quit event.</summary>
	public delegate void QuitEventHandler();


	/// <summary>Represents a Microsoft Outlook resource that can receive or send a message.</summary>
	public interface Recipient : Common {
		/// <summary>Returns a String corresponding to the e-mail address for the recipient.</summary>
		string Address { get; }
		/// <summary>Returns an AddressEntry object that represents an entry in the address book. Read/write.
		/// Note: In Outlook 2003 and earlier the AddressEntry property is read-only.
		///  In Outlook 2007 and later the AddressEntry property is read/write;</summary>
		AddressEntry AddressEntry { get; set; }
		/// <summary>Returns or sets a String value that can contain additional resolution information about this recipient.</summary>
		string AutoResponse { get; set; }
		/// <summary>Returns an OlDisplayType value indicating the DisplayType, or category of recipient.</summary>
		OlDisplayType DisplayType { get; }
		/// <summary>Returns a unique String value that defines the address entry in the Address Manager.</summary>
		string EntryID { get; }
		/// <summary>Returns an Integer indicating the recipient's index number from the collection.</summary>
		int Index { get; }
		/// <summary>If free/busy information on a recipient is available, returns an OlResponseStatus value indicating one of the following recipient response status values for this recipient's invitation to the current meeting.</summary>
		OlResponseStatus MeetingResponseStatus { get; }
		/// <summary>Returns a String value corresponding to the recipient's display name.</summary>
		string Name { get; }
		/// <summary>Returns a Boolean value: True if the recipient was resolved successfully; each Recipient object can only be resolved once.</summary>
		bool Resolved { get; }
		/// <summary>Returns or sets an OlTrackingStatus value representing the tracking status for this recipient.</summary>
		OlTrackingStatus TrackingStatus { get; set; }
		/// <summary>Returns or sets a Date value indicating the day and time that the specified recipient responded to a message, when a message is sent as Exchange rich-text with tracking information requested, or replied to a message voting button.</summary>
		DateTime TrackingStatusTime { get; set; }
		/// <summary>Returns or sets an OlMailRecipientType value indicating the recipient type of the specified Recipient object.</summary>
		int Type { get; set; }
		/// <summary>Deletes this recipient from the current message.</summary>
		void Delete();
		/// <summary>Returns a String that represents the free/busy information for the user or resource represented by the Recipient object, between the beginning and ending times specified.</summary>
		string FreeBusy(DateTime Start, int MinPerChar, object CompleteFormat);
		/// <summary>Resolves the recipient against the current address book and updates the Recipient object's Address and Name properties.</summary>
		bool Resolve();
	}


	/// <summary>Represents a group of users who are to receive an Outlook item. Contains Recipient objects, each of which corresponds to a user. Once added to the collection, each Recipient object includes the corresponding user's e-mail address.
	/// Use the Add method to add a user to the Recipients collection for a MailItem, AppointmentItem, or MeetingItem item. Use the Resolve method to verify the e-mail address for a single recipient in a collection; use the ResolveAll method to verify e-mail addresses for all recipients in a collection.</summary>
	public interface Recipients : Collection, Common {
		/// <summary>Returns a single recipient.</summary>
		Recipient this[object Index] { get; }
		/// <summary>Adds a new recipient to the Recipients collection for meetings.
		///
		/// This method is supported for the MailItem, AppointmentItem, and MeetingItem objects. Creating and returning a Recipient object, it adds the object to the Recipients collection.
		///
		/// The Recipients collection is automatically saved when the parent MailItem, AppointmentItem, or MeetingItem object is saved. To save the parent object, call the Save method or the object's Send method.
		///
		/// After creating the new recipient, you must call its Resolve method to verify the e-mail address for the recipient. This method performs name-matching and populates the AddressEntry property of the Recipient object; if ambiguous name or multiple matches occur, the Resolve method fails.</summary>
		Recipient Add(string Name);
		/// <summary>Verifies e-mail addresses for all members of the Recipients collection.</summary>
		bool ResolveAll();
	}


	/// <summary>Save options.</summary>
	public enum SaveOptionsEnum
	{
		/// <summary>Creates a new file if the file you specified in Open( ) doesn't exist.</summary>
		adSaveCreateNotExist     = 1,
		/// <summary>Overwrites the file if the file you specified in Open( ) exists (and write operations were allowed on that file).</summary>
		adSaveCreateOverWrite    = 2,
	}


	/// <summary>Represents the user's current selections in the user interface.</summary>
	public interface Selection : Common, IDisposable {
		/// <summary>Returns an object from a collection that is based on an integer.</summary>
		object this[int Index] { get; }
		/// <summary>Returns the number of items in a collection. Read-only.</summary>
		int Count { get; }
	}


	/// <summary>Represents stream object.</summary>
	public interface Stream : IDisposable
	{
		/// <summary>Closes the active stream object.</summary>
		void Close();
		/// <summary>Saves the binary contents of a stream object to a file.</summary>
		void SaveToFile(string FileName, SaveOptionsEnum Options);
	}


	/// <summary>Represents a send/receive group object. A number of these form a collection available through the SyncObjects collection of the NameSpace object.</summary>
	public interface SyncObject : Common {
		/// <summary>Returns the name shown in the Outlook user interface for this synchronization object.
		/// Note: This object model has been deprecated for use with Microsoft Outlook 2002 and later. Disconnected and synchronization technology is effectively eliminated by the use of caching in Microsoft Exchange Server and the frequent connectivity enabled by modern network/Internet connections.
		/// Read-only.</summary>
		string Name { get; }
		/// <summary>Runs this send/receive group.
		/// Note: This object model has been deprecated for use with Microsoft Outlook 2002 and later. Disconnected and synchronization technology is effectively eliminated by the use of caching in Microsoft Exchange Server and the frequent connectivity enabled by modern network/Internet connections.</summary>
		void Start();
		/// <summary>Stops this send/receive group.
		/// Note: This object model has been deprecated for use with Microsoft Outlook 2002 and later. Disconnected and synchronization technology is effectively eliminated by the use of caching in Microsoft Exchange Server and the frequent connectivity enabled by modern network/Internet connections.</summary>
		void Stop();
	}


	/// <summary>Represents the send/receive groups in Microsoft Outlook. A programmatic interface to the synchronization features available in the Tools | Send/Receive | Send/Receive Settings user interface.
	/// Note: This object model has been deprecated for use with Microsoft Outlook 2002 and later. Disconnected and synchronization technology is effectively eliminated by the use of caching in Microsoft Exchange Server and the frequent connectivity enabled by modern network/Internet connections.</summary>
	public interface SyncObjects : Collection, Common {
		/// <summary>Returns a SyncObject object from the SyncObjects collection.</summary>
		SyncObject this[object Index] { get; }
		/// <summary>Returns a SyncObject object that represents the Send/Receive Folders send/receive grouping in Microsoft Outlook. Read-only.
		/// Note: This object model has been deprecated for use with Microsoft Outlook 2002 and later. Disconnected and synchronization technology is effectively eliminated by the use of caching in Microsoft Exchange Server and the frequent connectivity enabled by modern network/Internet connections.</summary>
		SyncObject AppFolders { get; }
	}

	/// <summary>Provides access to events (methods invoked by the Microsoft Outlook program in response to some action). All objects that raise events (for example, Application, Explorer, Inspector, and Items) come with a corresponding event interface.</summary>
	[Guid("0006304E-0000-0000-C000-000000000046")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface UCOMIApplicationEvents
	{
		/// <summary>Triggered whenever an item is sent. An item is sent either when its Send method is called or, if the message has been copied to the Outlook Outbox, when Outlook sends the message.</summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(61442)] 
		void ItemSend(object item, ref bool cancel);
		/// <summary>Triggered when a new item arrives in the Inbox.</summary>
		[DispId(61443)]
		[MethodImpl(MethodImplOptions.InternalCall)] 
		void NewMail();
		/// <summary>Triggered when Outlook begins to close.</summary>
		[DispId(61447)]
		[MethodImpl(MethodImplOptions.InternalCall)] 
		void Quit();
	}

	/// <summary>Provides access to events (methods invoked by the Microsoft Outlook program in response to some action). All objects that raise events (for example, Application, Explorer, Inspector, and Items) come with a corresponding event interface.</summary>
	[Guid("000C0351-0000-0000-C000-000000000046")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface UCOMICommandBarButtonEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)] 
		void Click(object Ctrl, bool CancelDefault);
	}


	[Guid("0006304F-0000-0000-C000-000000000046")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface UCOMIExplorerEvents
	{
		[DispId(61441)]
		[MethodImpl(MethodImplOptions.InternalCall)] 
		void Activated();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(61448)] 
		void Closed();
		[DispId(61446)]
		[MethodImpl(MethodImplOptions.InternalCall)] 
		void Deactivated();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(61442)] 
		void FolderSwitch();
		[DispId(61447)]
		[MethodImpl(MethodImplOptions.InternalCall)] 
		void SelectionChange();
		[DispId(61444)]
		[MethodImpl(MethodImplOptions.InternalCall)] 
		void ViewSwitch();
		[DispId(61443)]
		[MethodImpl(MethodImplOptions.InternalCall)] 
		void BeforeFolderSwitch([MarshalAs(UnmanagedType.IDispatch)] object newFolder, ref bool cancel);
		[DispId(61445)]
		[MethodImpl(MethodImplOptions.InternalCall)] 
		void BeforeViewSwitch([MarshalAs(UnmanagedType.Struct)] string newView, ref bool cancel);
	}


	[Guid("0006307D-0000-0000-C000-000000000046")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface UCOMIInspectorEvents
	{
		[DispId(61441)]
		[MethodImpl(MethodImplOptions.InternalCall)] 
		void Activate();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(61446)] 
		void Deactivate();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(61448)] 
		void Close();
	}


	[Guid("00063079-0000-0000-C000-000000000046")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface UCOMIInspectorsEvents
	{
		[DispId(61441)]
		[MethodImpl(MethodImplOptions.InternalCall)] 
		void NewInspector(object inspector);
	}


	/// <summary>Provides access to events (methods invoked by the Microsoft Outlook program in response to some action). All objects that raise events (for example, Application, Explorer, Inspector, and Items) come with a corresponding event interface.</summary>
	[Guid("00063077-0000-0000-C000-000000000046")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface UCOMIItemsEvents
	{
		/// <summary>Triggered whenever an item is added to the collection referenced by the object variable.</summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(61441)] 
		void ItemAdd(object Item);
	}
}
