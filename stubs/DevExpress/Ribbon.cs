// Stand-in for DevExpress.XtraBars.Ribbon: small working replacement, not the vendor's library.
// The ribbon is a strip of buttons: one per item link of each visible group of each visible page,
// with a separator between groups. It is rebuilt whenever a page, group or item changes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonItemStyles
    {
        All,
        Large
    }

    public enum RibbonQuickAccessToolbarLocation
    {
        Above,
        Below,
        Hidden
    }

    public enum ShowPageHeadersMode
    {
        ShowOnMultiplePages,
        Hide
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly ToolStrip _strip = new ToolStrip();
        private readonly HashSet<BarItem> _watched = new HashSet<BarItem>();
        private bool _initializing;
        private ImageCollection _images;
        private ImageCollection _largeImages;

        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            _strip.Dock = DockStyle.Fill;
            _strip.GripStyle = ToolStripGripStyle.Hidden;
            _strip.ImageScalingSize = new Size(32, 32);
            Controls.Add(_strip);
            Dock = DockStyle.Top;
        }

        public List<BarItem> Items { get; } = new List<BarItem>();
        public RibbonPageCollection Pages { get; }
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        /// <summary>
        /// Toolbar, ToolbarLocation, ShowExpandCollapseButton and ShowPageHeadersMode are only
        /// stored in this stub, so no quick access toolbar, expand button or page headers are
        /// drawn, unlike DevExpress.
        /// </summary>
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        /// <summary>
        /// SelectedPage is only stored in this stub: setting it shows no other page, since the
        /// buttons of every visible page share one strip, whereas a DevExpress ribbon shows one
        /// page at a time under its tabs.
        /// </summary>
        public RibbonPage SelectedPage { get; set; }
        public string ApplicationButtonText { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowMinimizeRibbon { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }

        protected override Size DefaultSize
        {
            get { return new Size(300, 118); }
        }

        public ImageCollection Images
        {
            get { return _images; }
            set { _images = value; UpdateButtons(); }
        }

        public ImageCollection LargeImages
        {
            get { return _largeImages; }
            set { _largeImages = value; UpdateButtons(); }
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            UpdateButtons();
        }

        internal void UpdateButtons()
        {
            if (_initializing)
                return;
            _strip.Items.Clear();
            foreach (RibbonPage page in Pages)
            {
                if (!page.Visible)
                    continue;
                foreach (RibbonPageGroup group in page.Groups)
                {
                    if (!group.Visible)
                        continue;
                    bool first = true;
                    foreach (BarItemLink link in group.ItemLinks)
                    {
                        if ((first || link.BeginGroup) && _strip.Items.Count > 0)
                            _strip.Items.Add(new ToolStripSeparator());
                        first = false;
                        _strip.Items.Add(CreateButton(link));
                    }
                }
            }
        }

        private ToolStripButton CreateButton(BarItemLink link)
        {
            BarItem item = link.Item;
            if (_watched.Add(item))
                item.Changed += delegate { UpdateButtons(); };

            Image image = null;
            if (item.LargeImageIndex >= 0 && LargeImages != null)
                image = LargeImages.GetImage(item.LargeImageIndex);
            else if (Images != null)
                image = Images.GetImage(item.ImageIndex);

            ToolStripButton button = new ToolStripButton(item.Caption, image);
            button.Name = item.Name;
            button.Enabled = item.Enabled;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.ImageScaling = ToolStripItemImageScaling.None;
            // An item's Alignment places it in a bar, not in a ribbon page group: in the ribbon it
            // stays in its group's place (the right end is where forms put their own controls).
            if (item.SuperTip != null)
                button.ToolTipText = item.SuperTip.GetText();
            button.Click += delegate { item.OnClick(link); };
            return button;
        }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        private readonly RibbonControl _ribbon;

        internal RibbonPageCollection(RibbonControl ribbon)
        {
            _ribbon = ribbon;
        }

        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage page in pages)
                Add(page);
        }

        protected override void InsertItem(int index, RibbonPage item)
        {
            base.InsertItem(index, item);
            item.Ribbon = _ribbon;
            _ribbon.UpdateButtons();
        }
    }

    public class RibbonPage : Component
    {
        private string _text;
        private bool _visible = true;

        public RibbonPage()
        {
            Groups = new RibbonPageGroupCollection(this);
        }

        internal RibbonControl Ribbon { get; set; }

        public RibbonPageGroupCollection Groups { get; }
        public string Name { get; set; }

        /// <summary>
        /// A page's Text only triggers a rebuild in this stub and is never drawn, unlike
        /// DevExpress, where it is the caption of the page's tab.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; Update(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Update(); }
        }

        internal void Update()
        {
            if (Ribbon != null)
                Ribbon.UpdateButtons();
        }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        private readonly RibbonPage _page;

        internal RibbonPageGroupCollection(RibbonPage page)
        {
            _page = page;
        }

        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup group in groups)
                Add(group);
        }

        protected override void InsertItem(int index, RibbonPageGroup item)
        {
            base.InsertItem(index, item);
            item.Page = _page;
            _page.Update();
        }
    }

    public class RibbonPageGroup : Component
    {
        private string _text;
        private bool _visible = true;

        public RibbonPageGroup()
        {
            ItemLinks = new RibbonPageGroupItemLinkCollection(this);
        }

        internal RibbonPage Page { get; set; }

        public RibbonPageGroupItemLinkCollection ItemLinks { get; }
        public string Name { get; set; }
        public bool AllowTextClipping { get; set; }

        /// <summary>
        /// A group's Text is likewise never drawn in this stub; DevExpress shows it as the group's
        /// caption below its items.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; Update(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Update(); }
        }

        internal void Update()
        {
            if (Page != null)
                Page.Update();
        }
    }

    public class RibbonPageGroupItemLinkCollection : ReadOnlyCollection<BarItemLink>
    {
        internal RibbonPageGroupItemLinkCollection(RibbonPageGroup group)
            : base(new List<BarItemLink>())
        {
            PageGroup = group;
        }

        public RibbonPageGroup PageGroup { get; }

        public BarItemLink Add(BarItem item)
        {
            return Add(item, false);
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = new BarItemLink(item, this, beginGroup);
            Items.Add(link);
            item.Links.Add(link);
            PageGroup.Update();
            return link;
        }
    }
}
