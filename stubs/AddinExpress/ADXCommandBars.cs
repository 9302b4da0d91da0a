// Stand-in for Add-in Express (AddinExpress.MSO, AddinExpress.OL): command bars, their controls and the other components
// an add-in module's designer creates. They hold what the add-in sets; the host shows them (CommandBars of the module),
// refreshes them on Changed and raises Click/Change (PerformClick, ListIndex + PerformChange) when the user uses them.
namespace AddinExpress.MSO
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ADXCommandBar : Component
    {
        private bool visible = true;

        public ADXCommandBar(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler Changed;

        public string CommandBarName { get; set; }

        public string CommandBarTag { get; set; }

        public string Description { get; set; }

        public List<ADXCommandBarControl> Controls { get; } = new List<ADXCommandBarControl>();

        public ADXMsoBarPosition Position { get; set; }

        public bool Temporary { get; set; }

        public int UpdateCounter { get; set; }

        public bool UseForRibbon { get; set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class ADXOlExplorerCommandBar : ADXCommandBar
    {
        public ADXOlExplorerCommandBar(IContainer container) : base(container)
        {
        }

        public ADXOlExplorerItemTypes ItemTypes { get; set; }
    }

    public class ADXOlExplorerMainMenu : ADXCommandBar
    {
        public ADXOlExplorerMainMenu(IContainer container) : base(container)
        {
        }
    }

    public class ADXContextMenu : ADXCommandBar
    {
        public ADXContextMenu(IContainer container) : base(container)
        {
        }

        public event EventHandler BeforeAddControls;

        public ADXOfficeHostApp SupportedApp { get; set; }

        public ADXOfficeHostApp SupportedApps { get; set; }

        internal void RaiseBeforeAddControls()
        {
            BeforeAddControls?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ADXCommandBarControl : Component
    {
        private string caption;
        private bool enabled = true;

        public ADXCommandBarControl(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler Changed;

        internal ADXAddinModule Module { get; set; }

        public bool IsConnected { get; internal set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        public string ControlTag { get; set; }

        public bool BeginGroup { get; set; }

        public bool Temporary { get; set; }

        public int UpdateCounter { get; set; }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected void Raise(Action handler)
        {
            if (Module == null)
                handler();
            else
                Module.Run(handler);
        }
    }

    public class ADXCommandBarButton : ADXCommandBarControl
    {
        public ADXCommandBarButton(IContainer container) : base(container)
        {
        }

        public event ADXClick_EventHandler Click;

        /// <summary>The index of the button's image in ImageList; -1 for none.</summary>
        public int Image { get; set; } = -1;

        public ImageList ImageList { get; set; }

        public Color ImageTransparentColor { get; set; }

        public ADXMsoButtonStyle Style { get; set; }

        public ADXOlExplorerItemTypes OlExplorerItemTypes { get; set; }

        public ADXOlInspectorItemTypes OlInspectorItemTypes { get; set; }

        public void PerformClick()
        {
            Raise(() => Click?.Invoke(this));
        }
    }

    public class ADXCommandBarPopup : ADXCommandBarControl
    {
        public ADXCommandBarPopup(IContainer container) : base(container)
        {
        }

        public List<ADXCommandBarControl> Controls { get; } = new List<ADXCommandBarControl>();

        public int Id { get; set; }
    }

    public class ADXCommandBarDropDownList : ADXCommandBarControl
    {
        private int listIndex;

        public ADXCommandBarDropDownList(IContainer container) : base(container)
        {
            Items = new ItemCollection(this);
        }

        public event ADXChange_EventHandler Change;

        public ItemCollection Items { get; private set; }

        /// <summary>The chosen item, 1-based; 0 for none.</summary>
        public int ListIndex
        {
            get { return listIndex; }
            set { listIndex = value; OnChanged(); }
        }

        public int Width { get; set; }

        public void PerformChange()
        {
            Raise(() => Change?.Invoke(this));
        }

        public class ItemCollection : Collection<string>
        {
            private readonly ADXCommandBarDropDownList owner;

            internal ItemCollection(ADXCommandBarDropDownList owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, string item)
            {
                base.InsertItem(index, item);
                owner.OnChanged();
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                owner.listIndex = 0;
                owner.OnChanged();
            }
        }
    }

    public class ADXOlFolderPage : Component
    {
        public ADXOlFolderPage(IContainer container)
        {
            container.Add(this);
        }

        public List<string> FolderNames { get; } = new List<string>();

        public Control PageControl { get; set; }

        public string PageTitle { get; set; }
    }

    public class ADXOutlookAppEvents : Component
    {
        public ADXOutlookAppEvents(IContainer container)
        {
            container.Add(this);
        }
    }
}

namespace AddinExpress.OL
{
    using System.ComponentModel;

    public class ADXOlFormsCollectionItem : Component
    {
        public ADXOlFormsCollectionItem(IContainer container)
        {
            container.Add(this);
        }
    }
}
