using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace CPub
{
    /// <summary>
    /// The TreeList twin of FrameCustomListViewGrid: a list of channels whose columns are bound by
    /// position, reporting the chosen item through OnMySelectedItem.
    /// </summary>
    public class FrameCustomListViewTL : UserControl
    {
        public EventPubLVSelectedItem OnMySelectedItem;

        /// <summary>
        /// Column 0 is hidden and 1 to 20 are shown, as in FrameCustomListViewGrid.
        /// </summary>
        private const int CColCount = 21;

        public FrameCustomListViewTL()
        {
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.None;
            TAppDevExpress.InitGrid(tlList);
        }

        public TreeList Grid
        {
            get
            {
                return tlList;
            }
        }

        /// <summary>
        /// A negative AWidth keeps the preset width. The column is always made visible.
        /// </summary>
        protected void _SetColumn(int AColIndex, string ACaption, int AWidth = -1)
        {
            Grid.Columns[AColIndex].Caption = ACaption;
            if (AWidth >= 0)
            {
                Grid.Columns[AColIndex].Width = AWidth;
            }
            Grid.Columns[AColIndex].Visible = true;
        }

        /// <summary>
        /// AFX 1 centres, 2 aligns to the far side, and any other value resets to the default.
        /// </summary>
        protected void _SetAlign(int AColIndex, int AFX = 0)
        {
            if (AFX == 1)
            {
                _SetAlign(AColIndex, HorzAlignment.Center);
            }
            else if (AFX == 2)
            {
                _SetAlign(AColIndex, HorzAlignment.Far);
            }
            else
            {
                _SetAlign(AColIndex, HorzAlignment.Default);
            }
        }

        protected void _SetAlign(int AColIndex, HorzAlignment AAlign)
        {
            Grid.Columns[AColIndex].AppearanceCell.TextOptions.HAlignment = AAlign;
        }

        /// <summary>
        /// Returns null when nothing is bound or the source is not a DataTable.
        /// </summary>
        protected DataTable GetDataSource()
        {
            if (Grid.DataSource is DataTable)
            {
                return (DataTable)Grid.DataSource;
            }
            return null;
        }

        /// <summary>
        /// The value of the focused row in column AColIndex; null when no row has the focus.
        /// </summary>
        protected object GetFocusedCellValue(int AColIndex)
        {
            if (Grid.FocusedNode == null)
            {
                return null;
            }
            return Grid.GetRowCellValue(Grid.FocusedNode, Grid.Columns[AColIndex]);
        }

        /// <summary>
        /// Drops the focus, so no row is selected (the hosts call it after a new connection).
        /// </summary>
        public void ClearFocusedRow()
        {
            Grid.FocusedNode = null;
        }

        public bool MultiSelect
        {
            get
            {
                return Grid.OptionsSelection.MultiSelect;
            }
            set
            {
                Grid.OptionsSelection.MultiSelect = value;
            }
        }

        /// <summary>
        /// Returns null unless a derived screen overrides it.
        /// </summary>
        public virtual object GetSelection()
        {
            return null;
        }

        /// <summary>
        /// Hands the selected item (null for none) to OnMySelectedItem.
        /// </summary>
        protected void DoSelectedItem(object ASelected)
        {
            if (OnMySelectedItem != null)
            {
                OnMySelectedItem(this, new PubLVSelectedItemArgs(ASelected));
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private TreeList tlList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlList = new TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.tlList)).BeginInit();
            this.SuspendLayout();
            // 
            // tlList
            // 
            for (int i = 0; i < CColCount; i++)
            {
                TreeListColumn vCol = new TreeListColumn();
                vCol.Name = "tlList" + i.ToString();
                vCol.Caption = " ";
                vCol.Width = 80;
                vCol.Visible = i > 0;
                vCol.VisibleIndex = i - 1;
                this.tlList.Columns.Add(vCol);
            }
            this.tlList.Dock = DockStyle.Fill;
            this.tlList.Location = new System.Drawing.Point(0, 0);
            this.tlList.Name = "tlList";
            this.tlList.OptionsBehavior.Editable = false;
            this.tlList.OptionsView.ColumnAutoWidth = false;
            this.tlList.Size = new System.Drawing.Size(1036, 573);
            this.tlList.TabIndex = 3;
            // 
            // FrameCustomListViewTL
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tlList);
            this.Name = "FrameCustomListViewTL";
            this.Size = new System.Drawing.Size(1036, 573);
            ((System.ComponentModel.ISupportInitialize)(this.tlList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
