// Stand-in for DevExpress WinForms (not served by any registry): a tree list over a WinForms TreeView: one node per row of DataSource
// or per AppendNode, each showing its visible columns' values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : TreeView, ISupportInitialize
    {
        private object FDataSource;
        private IBindingList FBoundList;
        private TreeListNode FFocusedNode;
        private int FUpdating;
        private bool FSyncing;
        private readonly List<TreeListNode> FSelection = new List<TreeListNode>();

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            HideSelection = false;
            FullRowSelect = true;
            ShowLines = false;
        }

        public TreeListColumnCollection Columns { get; }
        public new TreeListNodes Nodes { get; }
        /// <summary>
        /// Apart from OptionsSelection.MultiSelect, these options are only stored here and change
        /// nothing, unlike DevExpress, where they govern the view, editing, menus and appearance.
        /// </summary>
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        /// <summary>
        /// These sizes are only stored; DevExpress uses TreeLevelWidth as each level's indent, but
        /// the TreeView's own Indent is not changed here.
        /// </summary>
        public int TreeLevelWidth { get; set; } = 18;
        public int HorzScrollStep { get; set; } = 3;
        public int FixedLineWidth { get; set; } = 2;
        public int MinWidth { get; set; }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;

        /// <summary>The rows the tree shows (DataTable, DataView, list ...); the nodes follow its changes.</summary>
        public object DataSource
        {
            get { return FDataSource; }
            set
            {
                if (FBoundList != null) FBoundList.ListChanged -= BoundListChanged;
                FDataSource = value;
                FBoundList = DataList as IBindingList;
                if (FBoundList != null) FBoundList.ListChanged += BoundListChanged;
                RebuildNodes();
            }
        }

        private IList DataList { get { return FDataSource == null ? null : ListBindingHelper.GetList(FDataSource) as IList; } }

        public TreeListNode FocusedNode
        {
            get { return FFocusedNode; }
            set
            {
                if (value == FFocusedNode) return;
                TreeListNode old = FFocusedNode;
                FFocusedNode = value;
                FSyncing = true;
                try { SelectedNode = value?.View; }
                finally { FSyncing = false; }
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(value));
            }
        }

        /// <summary>The selected nodes: with OptionsSelection.MultiSelect, Ctrl+click adds or removes a node
        /// and Shift+click takes the range from the focused node; otherwise the focused node.</summary>
        public TreeListMultiSelection Selection
        {
            get
            {
                List<TreeListNode> all = AllNodes();
                List<TreeListNode> r = new List<TreeListNode>();
                foreach (TreeListNode n in all) if (n == FFocusedNode || (OptionsSelection.MultiSelect && FSelection.Contains(n))) r.Add(n);
                return new TreeListMultiSelection(r);
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (FSyncing) return;
            TreeListNode node = e.Node?.Tag as TreeListNode;
            Keys keys = ModifierKeys;
            if (OptionsSelection.MultiSelect && node != null && (keys & Keys.Control) != 0)
            {
                if (FFocusedNode != null && !FSelection.Contains(FFocusedNode)) FSelection.Add(FFocusedNode);
                if (!FSelection.Remove(node)) FSelection.Add(node);
            }
            else if (OptionsSelection.MultiSelect && node != null && (keys & Keys.Shift) != 0 && FFocusedNode != null)
            {
                List<TreeListNode> all = AllNodes();
                int a = all.IndexOf(FFocusedNode), b = all.IndexOf(node);
                FSelection.Clear();
                for (int i = Math.Min(a, b); i <= Math.Max(a, b) && i >= 0; i++) FSelection.Add(all[i]);
            }
            else FSelection.Clear();
            FocusedNode = node;
            if (OptionsSelection.MultiSelect) RefreshNodes();
        }

        public object GetRowCellValue(TreeListNode ANode, TreeListColumn AColumn) { return ANode?.GetValue(AColumn); }

        /// <summary>Adds an unbound node holding ANodeData (one value per column) under AParentNode.</summary>
        public TreeListNode AppendNode(object ANodeData, TreeListNode AParentNode)
        {
            TreeListNode n = new TreeListNode(this, AParentNode, null, ANodeData as object[]);
            AddNode(n);
            return n;
        }

        private void AddNode(TreeListNode ANode)
        {
            if (ANode.ParentNode != null) { ANode.ParentNode.Nodes.Add(ANode); ANode.ParentNode.View.Nodes.Add(ANode.View); }
            else { Nodes.Add(ANode); base.Nodes.Add(ANode.View); }
            RefreshNode(ANode);
        }

        /// <summary>Every node, depth first.</summary>
        private List<TreeListNode> AllNodes()
        {
            List<TreeListNode> r = new List<TreeListNode>();
            Collect(Nodes, r);
            return r;
        }

        private static void Collect(TreeListNodes ANodes, List<TreeListNode> AResult)
        {
            foreach (TreeListNode n in ANodes) { AResult.Add(n); Collect(n.Nodes, AResult); }
        }

        public new void BeginUpdate() { FUpdating++; base.BeginUpdate(); }
        public new void EndUpdate() { if (FUpdating > 0) FUpdating--; base.EndUpdate(); if (FUpdating == 0) RefreshNodes(); }
        public void BeginInit() { FUpdating++; }
        public void EndInit() { if (FUpdating > 0) FUpdating--; RebuildNodes(); }
        public new void ExpandAll() { base.ExpandAll(); }

        /// <summary>Writes the visible columns (header row) and every node's shown values to an .xlsx file.</summary>
        public void ExportToXlsx(string AFileName)
        {
            List<TreeListColumn> cols = VisibleColumns();
            List<string> head = cols.ConvertAll(c => c.GetCaption());
            List<IList<string>> rows = new List<IList<string>>();
            foreach (TreeListNode n in AllNodes()) rows.Add(cols.ConvertAll(c => c.Format.GetDisplayText(n.GetValue(c))));
            DevExpress.Utils.XlsxTable.Write(AFileName, head, rows);
        }

        private List<TreeListColumn> VisibleColumns()
        {
            List<TreeListColumn> cols = new List<TreeListColumn>();
            foreach (TreeListColumn c in Columns) if (c.Visible) cols.Add(c);
            cols.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            return cols;
        }

        internal TreeListColumn FindColumn(object AColumn)
        {
            if (AColumn is TreeListColumn c) return c;
            if (AColumn is int i) return i >= 0 && i < Columns.Count ? Columns[i] : null;
            if (AColumn is string s) return Columns.ColumnByFieldName(s);
            return null;
        }

        internal object GetDataValue(object ARow, string AFieldName)
        {
            IList l = DataList;
            if (l == null || string.IsNullOrEmpty(AFieldName)) return null;
            PropertyDescriptor p = ListBindingHelper.GetListItemProperties(l).Find(AFieldName, true);
            return p?.GetValue(ARow);
        }

        internal int VisibleColumnCount()
        {
            int n = 0;
            foreach (TreeListColumn c in Columns) if (c.Visible) n++;
            return n;
        }

        private void BoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0)
            {
                IList l = DataList;
                foreach (TreeListNode n in Nodes)
                    if (l != null && e.NewIndex < l.Count && ReferenceEquals(n.DataRow, l[e.NewIndex])) { RefreshNode(n); return; }
            }
            RebuildNodes();
        }

        /// <summary>Makes the nodes again from the data source, keeping the focus on the same row index.</summary>
        private void RebuildNodes()
        {
            IList l = DataList;
            if (l == null) return;
            int focused = FFocusedNode != null ? Nodes.IndexOf(FFocusedNode) : 0;
            TreeListNode old = FFocusedNode;
            FSyncing = true;
            base.BeginUpdate();
            try
            {
                Nodes.Clear();
                base.Nodes.Clear();
                FFocusedNode = null;
                FSelection.Clear();
                List<object> rows = new List<object>();
                foreach (object r in l) rows.Add(r);
                // Every bound row becomes a top-level node; DevExpress builds the hierarchy from
                // KeyFieldName and ParentFieldName, which this stub lacks.
                foreach (object r in rows) AddNode(new TreeListNode(this, null, r, null));
            }
            finally { base.EndUpdate(); FSyncing = false; }
            TreeListNode now = Nodes.Count == 0 ? null : Nodes[Math.Max(0, Math.Min(focused < 0 ? 0 : focused, Nodes.Count - 1))];
            FFocusedNode = now;
            FSyncing = true;
            try { SelectedNode = now?.View; }
            finally { FSyncing = false; }
            if (old != now) FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(now));
        }

        /// <summary>Shows the current values of every node.</summary>
        internal void RefreshNodes()
        {
            if (FUpdating > 0) return;
            foreach (TreeListNode n in AllNodes()) RefreshNode(n);
        }

        /// <summary>Shows the node's visible column values, joined, in the colours the draw handlers give.</summary>
        internal void RefreshNode(TreeListNode ANode)
        {
            List<TreeListColumn> cols = VisibleColumns();
            List<string> parts = new List<string>();
            System.Drawing.Color back = System.Drawing.Color.Empty, fore = System.Drawing.Color.Empty;
            foreach (TreeListColumn c in cols)
            {
                object v = ANode.GetValue(c);
                string t = c.Format.GetDisplayText(v);
                if (CustomDrawNodeCell != null)
                {
                    CustomDrawNodeCellEventArgs e = new CustomDrawNodeCellEventArgs(ANode, c) { CellText = t };
                    // The args carry no Graphics, bounds or Handled flag, unlike DevExpress; a
                    // handler can only change the cell text and colours.
                    CustomDrawNodeCell(this, e);
                    t = e.CellText;
                    // A colour set for any cell colours the whole node, and the last visible
                    // column's colour wins, where DevExpress colours only that cell.
                    if (!e.Appearance.BackColor.IsEmpty) back = e.Appearance.BackColor;
                    if (!e.Appearance.ForeColor.IsEmpty) fore = e.Appearance.ForeColor;
                }
                parts.Add(t);
            }
            if (OptionsSelection.MultiSelect && ANode != FFocusedNode && FSelection.Contains(ANode))
            {
                back = System.Drawing.SystemColors.Highlight;
                fore = System.Drawing.SystemColors.HighlightText;
            }
            // All visible cells are shown as one TreeView node text joined by bars, with no column
            // headers or widths, unlike the DevExpress grid of cells.
            string text = string.Join("  |  ", parts.ToArray());
            if (ANode.View.Text != text) ANode.View.Text = text;
            if (ANode.View.BackColor != back) ANode.View.BackColor = back;
            if (ANode.View.ForeColor != fore) ANode.View.ForeColor = fore;
        }
    }
}
