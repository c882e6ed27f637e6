// Stand-in for DevExpress WinForms (not served by any registry): owns the bars and items of a form and builds their ToolStrips at EndInit.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        private Control FForm;
        private bool FInit;

        public BarManager() { Items = new ItemList(this); Bars = new BarList(this); }
        public BarManager(IContainer AContainer) : this() { AContainer?.Add(this); }

        public ItemList Items { get; }
        public BarList Bars { get; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public object Images { get; set; }
        public object LargeImages { get; set; }
        /// <summary>
        /// MaxItemId and the four Allow switches below are stored and never read here; DevExpress
        /// uses them to number new items and to let the end user customize, move and pick toolbars.
        /// </summary>
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public Bar MainMenu { get; set; }

        public Control Form
        {
            get { return FForm; }
            set
            {
                FForm = value;
                if (value != null) value.HandleCreated += (s, e) => { if (!FInit && !Built) Build(); };
            }
        }

        private bool Built;

        public void BeginInit() { FInit = true; }
        public void EndInit() { FInit = false; Build(); }

        /// <summary>Builds the ToolStrip of each bar into its dock control.</summary>
        private void Build()
        {
            Built = true;
            foreach (Bar b in Bars) b.Build(FindDock(b), b == MainMenu);
        }

        private Control FindDock(Bar ABar)
        {
            if (ABar.DockStyle == BarDockStyle.Standalone) return ABar.StandaloneBarDockControl;
            foreach (BarDockControl d in DockControls)
                if (!(d is StandaloneBarDockControl) && d.Dock == DockStyle.Top) return d;
            foreach (BarDockControl d in DockControls)
                if (!(d is StandaloneBarDockControl)) return d;
            return FForm;
        }

        public class ItemList : Collection<BarItem>
        {
            private readonly BarManager FOwner;

            internal ItemList(BarManager AOwner) { FOwner = AOwner; }

            public void AddRange(BarItem[] AItems) { foreach (BarItem i in AItems) Add(i); }

            protected override void InsertItem(int index, BarItem item)
            {
                base.InsertItem(index, item);
                item.Manager = FOwner;
            }
        }

        public class BarList : Collection<Bar>
        {
            private readonly BarManager FOwner;

            internal BarList(BarManager AOwner) { FOwner = AOwner; }

            public void AddRange(Bar[] ABars) { foreach (Bar b in ABars) Add(b); }

            protected override void InsertItem(int index, Bar item)
            {
                base.InsertItem(index, item);
                item.Manager = FOwner;
            }
        }
    }
}
