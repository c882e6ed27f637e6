// Stand-in for DevExpress WinForms (not served by any registry): a tree list column: the field it shows, its caption, place and width.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        private string FCaption = "", FFieldName = "";
        private bool FVisible;
        private int FVisibleIndex = -1;

        public TreeList TreeList { get; internal set; }
        public string Name { get; set; } = "";
        public int Width { get; set; } = 75;
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo Format { get; } = new FormatInfo();

        public int AbsoluteIndex { get { return TreeList != null ? TreeList.Columns.IndexOf(this) : -1; } }

        public string Caption { get { return FCaption; } set { FCaption = value ?? ""; TreeList?.RefreshNodes(); } }
        public string FieldName { get { return FFieldName; } set { FFieldName = value ?? ""; TreeList?.RefreshNodes(); } }

        public bool Visible
        {
            get { return FVisible; }
            set
            {
                FVisible = value;
                if (value && FVisibleIndex < 0) FVisibleIndex = TreeList != null ? TreeList.VisibleColumnCount() : 0;
                if (!value) FVisibleIndex = -1;
                TreeList?.RefreshNodes();
            }
        }

        public int VisibleIndex
        {
            get { return FVisibleIndex; }
            // Unlike DevExpress, which moves the column and renumbers the others, this stub leaves
            // the other columns' indexes alone, so two columns can share an index.
            set { FVisibleIndex = value; FVisible = value >= 0; TreeList?.RefreshNodes(); }
        }

        public string GetCaption() { return FCaption != "" ? FCaption : FFieldName; }
    }
}
