// Stand-in for DevExpress WinForms (not served by any registry): a view of a GridControl's data.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl FGridControl;

        public string Name { get; set; } = "";

        public GridControl GridControl
        {
            get { return FGridControl; }
            set { FGridControl = value; if (value != null && value.MainView == null) value.MainView = this; LayoutChanged(); }
        }

        /// <summary>Shows the view's current layout and data in its GridControl.</summary>
        public virtual void LayoutChanged() { }

        public void BeginInit() { }
        public void EndInit() { LayoutChanged(); }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { LayoutChanged(); }
    }
}
