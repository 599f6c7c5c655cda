// Stand-in for DevExpress.XtraBars (bar items and their click): small working replacement, not the
// vendor's library. A BarButtonItem is shown as a button by the RibbonControl holding it; clicking
// that button, or calling PerformClick, raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public enum BarItemLinkAlignment
    {
        Default,
        Right
    }

    // One place where an item is shown: LinkedObject is the group's link collection.
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, object linkedObject, bool beginGroup)
        {
            Item = item;
            LinkedObject = linkedObject;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public object LinkedObject { get; }
        internal bool BeginGroup { get; }
    }

    public class BarItem : Component
    {
        private string _caption;
        private bool _enabled = true;
        private int _imageIndex = -1;
        private int _largeImageIndex = -1;
        private SuperToolTip _superTip;
        private BarItemLinkAlignment _alignment;

        public event ItemClickEventHandler ItemClick;

        // Raised when something shown on the item's buttons changes.
        internal event EventHandler Changed;

        internal List<BarItemLink> Links { get; } = new List<BarItemLink>();

        public int Id { get; set; }
        public string Name { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; OnChanged(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; OnChanged(); }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; OnChanged(); }
        }

        public int LargeImageIndex
        {
            get { return _largeImageIndex; }
            set { _largeImageIndex = value; OnChanged(); }
        }

        public SuperToolTip SuperTip
        {
            get { return _superTip; }
            set { _superTip = value; OnChanged(); }
        }

        public BarItemLinkAlignment Alignment
        {
            get { return _alignment; }
            set { _alignment = value; OnChanged(); }
        }

        // Clicks the item as a user would: nothing happens while it is disabled.
        public void PerformClick()
        {
            OnClick(Links.Count > 0 ? Links[0] : null);
        }

        internal void OnClick(BarItemLink link)
        {
            if (Enabled && ItemClick != null)
                ItemClick(this, new ItemClickEventArgs(this, link));
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    public class BarButtonItem : BarItem
    {
        public RibbonItemStyles RibbonStyle { get; set; }
    }
}
