// Stand-in for DevExpress WinForms (not served by any registry): a command shown on bars and menus as WinForms ToolStrip items; a click raises ItemClick.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        private string FCaption = "";
        private bool FEnabled = true;
        private BarItemVisibility FVisibility = BarItemVisibility.Always;
        private BarItemPaintStyle FPaintStyle;
        private readonly List<ToolStripItem> FViews = new List<ToolStripItem>();
        private readonly HashSet<ToolStripItem> FMenuViews = new HashSet<ToolStripItem>();
        private readonly Dictionary<ToolStripItem, ToolStripSeparator> FSeparators = new Dictionary<ToolStripItem, ToolStripSeparator>();

        public BarItem() { ImageOptions = new BarItemImageOptions(this); }

        internal BarManager Manager { get; set; }
        public string Name { get; set; } = "";
        /// <summary>
        /// Id is stored and never read here, whereas DevExpress uses an item's Id to match items
        /// when a saved bar layout is restored.
        /// </summary>
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarItemImageOptions ImageOptions { get; }
        public BarItemCaptionAlignment CaptionAlignment { get; set; }

        public string Caption { get { return FCaption; } set { FCaption = value ?? ""; Changed(); } }
        public bool Enabled { get { return FEnabled; } set { FEnabled = value; Changed(); } }
        public BarItemVisibility Visibility { get { return FVisibility; } set { FVisibility = value; Changed(); } }
        public BarItemPaintStyle PaintStyle { get { return FPaintStyle; } set { FPaintStyle = value; Changed(); } }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Runs the item's command: raises ItemClick.</summary>
        public void PerformClick() { PerformClick(null); }

        public virtual void PerformClick(LinkPersistInfo ALink)
        {
            if (!Enabled) return;
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        /// <summary>Creates the ToolStrip item that shows this item on a bar or, with AInMenu, in a menu.</summary>
        /// <remarks>ASeparator, when given, is the group line before the view; it shows and hides with it.</remarks>
        internal ToolStripItem CreateView(LinkPersistInfo ALink, bool AInMenu, ToolStripSeparator ASeparator = null)
        {
            ToolStripItem v = CreateViewCore(ALink, AInMenu);
            v.Tag = ALink;
            FViews.Add(v);
            if (AInMenu) FMenuViews.Add(v);
            if (ASeparator != null) FSeparators[v] = ASeparator;
            v.Disposed += (s, e) => { FViews.Remove(v); FMenuViews.Remove(v); FSeparators.Remove(v); };
            UpdateView(v);
            return v;
        }

        protected virtual ToolStripItem CreateViewCore(LinkPersistInfo ALink, bool AInMenu)
        {
            ToolStripItem v = AInMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            v.Click += (s, e) => PerformClick(ALink);
            return v;
        }

        /// <summary>Shows the current caption, image, state and visibility in every view.</summary>
        internal protected void Changed()
        {
            foreach (ToolStripItem v in FViews.ToArray()) UpdateView(v);
        }

        protected virtual void UpdateView(ToolStripItem AView)
        {
            LinkPersistInfo link = AView.Tag as LinkPersistInfo;
            BarItemPaintStyle ps = link != null ? link.PaintStyle : PaintStyle;
            AView.Text = FCaption;
            AView.ToolTipText = FCaption;
            AView.Enabled = FEnabled;
            bool visible = FVisibility != BarItemVisibility.Never && (link == null || link.Visible);
            AView.Visible = visible;
            ToolStripSeparator sep;
            if (FSeparators.TryGetValue(AView, out sep)) sep.Visible = visible;
            bool inMenu = FMenuViews.Contains(AView);
            AView.Image = GetImage(inMenu);
            if (AView.Image == null) AView.DisplayStyle = ToolStripItemDisplayStyle.Text;
            else if (inMenu || ps == BarItemPaintStyle.CaptionGlyph || this is BarLargeButtonItem) AView.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            else AView.DisplayStyle = ToolStripItemDisplayStyle.Image;
            if (this is BarLargeButtonItem && !inMenu)
                AView.TextImageRelation = CaptionAlignment == BarItemCaptionAlignment.Right ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText;
        }

        private Image GetImage(bool AInMenu)
        {
            if (Manager == null) return null;
            if (this is BarLargeButtonItem && !AInMenu && ImageOptions.LargeImageIndex >= 0)
            {
                Image img = ImageFromList(Manager.LargeImages, ImageOptions.LargeImageIndex);
                if (img != null) return img;
            }
            return ImageFromList(Manager.Images, ImageOptions.ImageIndex);
        }

        internal static Image ImageFromList(object AList, int AIndex)
        {
            ImageList list = AList is ImageCollection c ? c.ImageList : AList as ImageList;
            if (list == null || AIndex < 0 || AIndex >= list.Images.Count) return null;
            return list.Images[AIndex];
        }
    }
}
