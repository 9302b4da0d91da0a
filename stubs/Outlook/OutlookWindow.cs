// Stand-in for Outlook's explorer window: the mailbox's folder tree (the selected folder is the explorer's CurrentFolder),
// the current folder's messages (the selected rows, in list order, are the explorer's Selection) and the add-in's command
// bars as the Add-in Express stand-in hands them over: toolbars, the main menu and the message list's context menu.
// Each item is named after the add-in module's field holding its control (e.g. "cmdExport"); see FindItem.
namespace Outlook
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using AddinExpress.MSO;
    using Stubs;

    public class OutlookWindow : Form
    {
        private readonly Application app;
        private readonly Dictionary<object, string> names = new Dictionary<object, string>();
        private bool refreshing;

        public OutlookWindow(Application app, ADXAddinModule module)
        {
            this.app = app;
            Width = 900;
            Height = 600;
            foreach (FieldInfo field in module.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (field.GetValue(module) is Component component)
                    names[component] = field.Name;
            }

            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            Load += (s, e) => split.SplitterDistance = 220;
            split.Panel1.Controls.Add(FolderTree);
            split.Panel2.Controls.Add(MessageList);
            Controls.Add(split);
            MessageList.Columns.Add("Subject", 350);
            MessageList.Columns.Add("From", 200);
            MessageList.Columns.Add("Received", 150);
            MessageList.SelectedIndexChanged += (s, e) => UpdateSelection();
            FolderTree.AfterSelect += (s, e) => ShowFolder((MailFolder)e.Node.Tag);

            foreach (ADXCommandBar bar in module.CommandBars)
            {
                ToolStrip strip = bar is ADXContextMenu ? new ContextMenuStrip() : bar is ADXOlExplorerMainMenu ? new MenuStrip() : new ToolStrip();
                strip.Name = names.TryGetValue(bar, out string name) ? name : bar.CommandBarName;
                strip.Text = bar.CommandBarName;
                AddItems(strip.Items, bar.Controls, !(bar is ADXOlExplorerCommandBar));
                Bars.Add(strip);
                if (!(strip is ContextMenuStrip))
                    Controls.Add(strip);
                if (strip is MenuStrip)
                    MainMenuStrip = (MenuStrip)strip;
                bar.Changed += (s, e) => ShowBar(bar, strip);
                ShowBar(bar, strip);
            }

            MailFolder root = app.Session.Folders.Item(1).Folder;
            FolderTree.Nodes.Add(AddFolder(root));
            FolderTree.ExpandAll();
            FolderTree.SelectedNode = FindNode(FolderTree.Nodes, app.Explorer.CurrentFolder.EntryID);
        }

        public TreeView FolderTree { get; } = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        /// <summary>The current folder's messages; each row's Tag is its MailItem.</summary>
        public ListView MessageList { get; } = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = true };

        /// <summary>The add-in's command bars: ToolStrip, MenuStrip, ContextMenuStrip (the message list's, while visible).</summary>
        public List<ToolStrip> Bars { get; } = new List<ToolStrip>();

        /// <summary>The item of a control by the module's field name, e.g. "cmdExport", "cmbProfiles" (a ToolStripComboBox).</summary>
        public ToolStripItem FindItem(string name)
        {
            return Bars.Select(b => Find(b.Items, name)).FirstOrDefault(i => i != null);
        }

        private static ToolStripItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripItem found = item.Name == name ? item : item is ToolStripMenuItem menu ? Find(menu.DropDownItems, name) : null;
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Opens a folder (as clicking it in the tree): lists its messages, the first one selected.</summary>
        public void ShowFolder(MailFolder folder)
        {
            app.Explorer.CurrentFolder = new MAPIFolder(folder);
            Text = folder.Name + " - Outlook";
            MessageList.Items.Clear();
            foreach (MailMessage message in folder.Messages)
            {
                ListViewItem row = new ListViewItem(new[] { message.Subject, message.Mime.From.ToString(), message.Mime.Date.LocalDateTime.ToString("g") });
                row.Tag = new MailItem(message);
                MessageList.Items.Add(row);
            }
            if (MessageList.Items.Count > 0)
                MessageList.Items[0].Selected = true;
            UpdateSelection();
        }

        /// <summary>Selects the rows at these indexes (only them), as the user does in the list.</summary>
        public void SelectMessages(params int[] rows)
        {
            foreach (ListViewItem row in MessageList.Items)
                row.Selected = rows.Contains(row.Index);
            UpdateSelection();
        }

        private void UpdateSelection()
        {
            app.Explorer.SelectedItems.Clear();
            app.Explorer.SelectedItems.AddRange(MessageList.Items.Cast<ListViewItem>().Where(r => r.Selected).Select(r => (MailItem)r.Tag));
        }

        private TreeNode AddFolder(MailFolder folder)
        {
            TreeNode node = new TreeNode(folder.Name) { Tag = folder };
            foreach (MailFolder child in folder.Folders)
                node.Nodes.Add(AddFolder(child));
            return node;
        }

        private TreeNode FindNode(TreeNodeCollection nodes, string entryId)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNode found = ((MailFolder)node.Tag).EntryID == entryId ? node : FindNode(node.Nodes, entryId);
                if (found != null)
                    return found;
            }
            return null;
        }

        private void ShowBar(ADXCommandBar bar, ToolStrip strip)
        {
            if (strip is ContextMenuStrip)
                MessageList.ContextMenuStrip = bar.Visible ? (ContextMenuStrip)strip : null;
            else
                strip.Visible = bar.Visible;
        }

        private void AddItems(ToolStripItemCollection items, List<ADXCommandBarControl> controls, bool menu)
        {
            foreach (ADXCommandBarControl control in controls)
            {
                if (control.BeginGroup && items.Count > 0)
                    items.Add(new ToolStripSeparator());
                ToolStripItem item;
                if (control is ADXCommandBarPopup popup)
                {
                    ToolStripMenuItem menuItem = new ToolStripMenuItem();
                    AddItems(menuItem.DropDownItems, popup.Controls, true);
                    item = menuItem;
                }
                else if (control is ADXCommandBarDropDownList list)
                {
                    ToolStripComboBox combo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = list.Width };
                    combo.SelectedIndexChanged += (s, e) =>
                    {
                        if (refreshing)
                            return;
                        list.ListIndex = combo.SelectedIndex + 1;
                        list.PerformChange();
                    };
                    item = combo;
                }
                else
                {
                    ADXCommandBarButton button = (ADXCommandBarButton)control;
                    item = menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                    if (button.ImageList != null && button.Image >= 0)
                        item.Image = button.ImageList.Images[button.Image];
                    item.Click += (s, e) => button.PerformClick();
                }
                item.Name = names.TryGetValue(control, out string name) ? name : control.ControlTag;
                control.Changed += (s, e) => ShowControl(control, item);
                ShowControl(control, item);
                items.Add(item);
            }
        }

        private void ShowControl(ADXCommandBarControl control, ToolStripItem item)
        {
            item.Enabled = control.Enabled;
            if (control is ADXCommandBarDropDownList list)
            {
                ToolStripComboBox combo = (ToolStripComboBox)item;
                refreshing = true;
                combo.Items.Clear();
                combo.Items.AddRange(list.Items.ToArray());
                combo.SelectedIndex = list.ListIndex - 1;
                refreshing = false;
            }
            else if (control is ADXCommandBarButton button && button.Style == ADXMsoButtonStyle.msoButtonIcon)
            {
                // an icon-only button: its (blank placeholder) icon, labelled with the icon's key name

                item.Text = button.ImageList.Images.Keys[button.Image];
            }
            else
            {
                item.Text = control.Caption;
            }
        }
    }
}
