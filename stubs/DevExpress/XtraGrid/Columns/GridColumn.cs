// Stand-in for DevExpress WinForms (not served by any registry): a grid column: the field it shows, its caption, place and width.
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private string FCaption = "", FFieldName = "";
        private bool FVisible;
        private int FVisibleIndex = -1, FWidth = 75;

        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public int MinWidth { get; set; } = 20;
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        /// <summary>Position of the column in its view's Columns.</summary>
        public int AbsoluteIndex { get { return View != null ? View.Columns.IndexOf(this) : -1; } }

        public string Caption { get { return FCaption; } set { FCaption = value ?? ""; View?.LayoutChanged(); } }
        public string FieldName { get { return FFieldName; } set { FFieldName = value ?? ""; View?.LayoutChanged(); } }
        public int Width { get { return FWidth; } set { FWidth = value; View?.LayoutChanged(); } }

        public bool Visible
        {
            get { return FVisible; }
            set
            {
                FVisible = value;
                if (value && FVisibleIndex < 0) FVisibleIndex = View != null ? View.VisibleColumnCount() : 0;
                if (!value) FVisibleIndex = -1;
                View?.LayoutChanged();
            }
        }

        public int VisibleIndex
        {
            get { return FVisibleIndex; }
            // Other columns keep their indices here, so two columns can share one and tie when
            // sorted; DevExpress shifts the other columns to make room.
            set { FVisibleIndex = value; FVisible = value >= 0; View?.LayoutChanged(); }
        }

        public string GetCaption() { return FCaption != "" ? FCaption : FFieldName; }
    }
}
