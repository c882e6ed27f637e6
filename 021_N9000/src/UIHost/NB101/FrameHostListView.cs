/*
 * Shows one grid row per channel of a TChlPageList through a DataTable that is built once in the
 * constructor. InitList creates the rows, each holding only its position in the list. RefrashList
 * then fills every other cell from the matching TChlPageNB101, so InitList has to run before any
 * refresh. The focus handlers and the ON-cell painter read that stored position back to find the
 * channel. The visibility properties and PutHeadStr address grid columns by the numeric constants,
 * which match the order in which the DataTable columns are added.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using CPub;
using LangV2 = CPub.LangV2;
using N9000;
using N9000.Host;

namespace N9000.UIHost.NB101 {
  internal class FrameHostListView : FrameCustomListViewTL {
    /// <summary>
    /// Channel list given to InitList; it stays null until then, and RefrashList and both grid
    /// handlers index into it.
    /// </summary>
    TChlPageList FChlList;
    #region 列名称
    const string CCol_Index = "CCol_Index";
    const string CCol_ON = "CCol_ON";
    const string CCol_PortName = "CCol_PortName";
    const string CCol_ChlName = "CCol_ChlName";
    const string CCol_FunMode = "CCol_FunMode";
    const string CCol_V = "CCol_V";
    const string CCol_A = "CCol_A";
    const string CCol_P = "CCol_P";
    const string CCol_Ah = "CCol_Ah";

    const string CCol_DVM = "CCol_DVM";
    const string CCol_ACDC = "CCol_ACDC";
    const string CCol_ARangeTwo = "CCol_ARangeTwo";

    const string CCol_ZTExp = "CCol_ZTExp";
    const string CCol_OnTime = "CCol_OnTime";

    const string CCol_ZHRet = "CCol_ZHRet";
    const string CCol_ZHRet2 = "CCol_ZHRet2";
    const string CCol_ZHRet3 = "CCol_ZHRet3";
    const string CCol_ZHRet4 = "CCol_ZHRet4";
    const string CCol_ZHRet5 = "CCol_ZHRet5";

    const string CCol_DataFile = "CCol_DataFile";
    #endregion
    /// <summary>
    /// Positions of the grid columns. They must follow the order of the dt.Columns.Add calls,
    /// because FieldName is bound by position in the loop below.
    /// </summary>
    const int CCol_Index_n = 0, CCol_ON_n = 1, CCol_PortName_n = 2, CCol_ChlName_n = 3,
      CCol_FunMode_n = 4, CCol_V_n = 5, CCol_A_n = 6, CCol_P_n = 7, CCol_Ah_n = 8,
      CCol_DVM_n = 9, CCol_ACDC_n = 10, CCol_ARangeTwo_n = 11, CCol_ZTExp_n = 12, CCol_OnTime_n = 13,
      CCol_ZHRet_n = 14, CCol_ZHRet2_n = 15, CCol_ZHRet3_n = 16, CCol_ZHRet4_n = 17, CCol_ZHRet5_n = 18,
      CCol_DataFile_n = 19;

    public FrameHostListView() {
      InitializeComponent();

      InitDataSource();

      // Runs after InitDataSource so the column already exists; the port-name column starts hidden
      // until a caller sets the property.
      VisibleColumnPortName = false;

      this.Grid.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lvList_FocusedNodeChanged);
      this.Grid.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.lvList_CustomDrawNodeCell);

    }

    /// <summary>
    /// First makes every existing grid column hidden and read-only, then binds the grid to a new
    /// table and sets captions, widths and alignment. CCol_Index is not passed to _SetColumn, but
    /// its cell still holds the channel position that the handlers read.
    /// </summary>
    void InitDataSource() {
      #region 初始化Grid
      for (int i = 0; i < Grid.Columns.Count; i++) {
        Grid.Columns[i].Visible = false;
        Grid.Columns[i].OptionsColumn.AllowEdit = false;
      }

      DataTable dt = new DataTable("ChlList");
      dt.Columns.Add(CCol_Index, typeof(int));
      dt.Columns.Add(CCol_ON, typeof(string));
      dt.Columns.Add(CCol_PortName, typeof(string));
      dt.Columns.Add(CCol_ChlName, typeof(string));
      dt.Columns.Add(CCol_FunMode, typeof(string));
      dt.Columns.Add(CCol_V, typeof(string));
      dt.Columns.Add(CCol_A, typeof(string));
      dt.Columns.Add(CCol_P, typeof(string));
      dt.Columns.Add(CCol_Ah, typeof(string));

      dt.Columns.Add(CCol_DVM, typeof(string));
      dt.Columns.Add(CCol_ACDC, typeof(string));
      dt.Columns.Add(CCol_ARangeTwo, typeof(string));

      dt.Columns.Add(CCol_ZTExp, typeof(string));
      dt.Columns.Add(CCol_OnTime, typeof(string));

      dt.Columns.Add(CCol_ZHRet, typeof(string));
      dt.Columns.Add(CCol_ZHRet2, typeof(string));
      dt.Columns.Add(CCol_ZHRet3, typeof(string));
      dt.Columns.Add(CCol_ZHRet4, typeof(string));
      dt.Columns.Add(CCol_ZHRet5, typeof(string));

      dt.Columns.Add(CCol_DataFile, typeof(string));

      // Binds grid column i to table column i by position, so the grid needs at least as many
      // columns as the 20 added above.
      for (int i = 0; i < dt.Columns.Count; i++) {
        DataColumn item = dt.Columns[i];
        Grid.Columns[i].FieldName = item.ColumnName;
      }

      Grid.DataSource = dt;
      #endregion
      #region 绑定Grid
      _SetColumn(CCol_ON_n, "ON", 40);
      _SetColumn(CCol_PortName_n, LangMRs.FrameHostListView_Col_PortName, 100);
      _SetColumn(CCol_ChlName_n, LangMRs.FrameHostListView_Col_ChlName, 90);
      _SetColumn(CCol_FunMode_n, LangMRs.FrameHostListView_Col_FuncMode, 140);
      // The caption is the localized quantity name followed by the unit text from G_AppGlobal, for
      // example voltage plus its unit.
      _SetColumn(CCol_V_n, LangV2.CommonRs.C_Voltage + G_AppGlobal.GetDWV(true), 90);
      _SetColumn(CCol_A_n, LangV2.CommonRs.C_Current + G_AppGlobal.GetDWA(true), 90);
      _SetColumn(CCol_P_n, LangV2.CommonRs.C_Power + G_AppGlobal.GetDWP(true), 90);
      _SetColumn(CCol_Ah_n, LangV2.CommonRs.C_capacity + G_AppGlobal.GetDWAh(true), 80);
      _SetColumn(CCol_DVM_n, "DVM" + G_AppGlobal.GetDWV(true), 70);
      _SetColumn(CCol_ACDC_n, "AC+DC(Vrms)", 100);
      _SetColumn(CCol_ARangeTwo_n, LangMRs.FrameHostDT_ARange, 60);
      _SetColumn(CCol_ZTExp_n, LangMRs.FrameHostListView_Col_ZT, 80);
      _SetColumn(CCol_OnTime_n, LangMRs.FrameHostListView_Col_OnTime, -1);
      _SetColumn(CCol_ZHRet_n, LangMRs.FrameHostListView_Col_RunInfo, 80);
      // The extra result columns start with a single-space caption; PutHeadStr replaces it at run
      // time.
      _SetColumn(CCol_ZHRet2_n, " ", 80);
      _SetColumn(CCol_ZHRet3_n, " ", 80);
      _SetColumn(CCol_ZHRet4_n, " ", 80);
      _SetColumn(CCol_ZHRet5_n, " ", 80);
      _SetColumn(CCol_DataFile_n, LangMRs.FrameHostListView_Col_DatFile, 200);

      _SetAlign(CCol_V_n, DevExpress.Utils.HorzAlignment.Center);
      _SetAlign(CCol_A_n, DevExpress.Utils.HorzAlignment.Center);
      _SetAlign(CCol_P_n, DevExpress.Utils.HorzAlignment.Center);
      _SetAlign(CCol_Ah_n, DevExpress.Utils.HorzAlignment.Center);
      _SetAlign(CCol_DVM_n, DevExpress.Utils.HorzAlignment.Center);
      _SetAlign(CCol_ACDC_n, DevExpress.Utils.HorzAlignment.Center);
      _SetAlign(CCol_ARangeTwo_n, DevExpress.Utils.HorzAlignment.Near);
      _SetAlign(CCol_OnTime_n, DevExpress.Utils.HorzAlignment.Near);

      // Shared grid setup runs after the columns are configured: it turns off sorting and colours
      // alternate rows.
      TAppDevExpress.InitGrid(Grid);
      TAppDevExpress.DisabledGridSort(Grid);
      TAppDevExpress.PutEvenRowColor(Grid);
      #endregion
    }

    public bool VisibleColumnPortName {
      get {
        return Grid.Columns[CCol_PortName_n].Visible;
      }
      set {
        Grid.Columns[CCol_PortName_n].Visible = value;
      }
    }

    public bool VisibleOnTime {
      get {
        return Grid.Columns[CCol_OnTime_n].Visible;
      }
      set {
        Grid.Columns[CCol_OnTime_n].Visible = value;
      }
    }

    public bool VisibleACDC {
      get {
        return Grid.Columns[CCol_ACDC_n].Visible;
      }
      set {
        Grid.Columns[CCol_ACDC_n].Visible = value;
      }
    }

    public bool VisibleDVMV {
      get {
        return Grid.Columns[CCol_DVM_n].Visible;
      }
      set {
        Grid.Columns[CCol_DVM_n].Visible = value;
      }
    }

    /// <summary>
    /// Clears the rows and adds one per list item. Only the index and an empty ON text are set, so
    /// the other cells stay DBNull until RefrashList runs.
    /// </summary>
    public void InitList(TChlPageList AList) {
      FChlList = AList;
      DataTable dt = GetDataSource();
      dt.Rows.Clear();
      for (int i = 0; i < AList.Count; i++) {
        DataRow sr = dt.NewRow();
        sr[CCol_Index] = i;
        sr[CCol_ON] = "";
        dt.Rows.Add(sr);
      }
    }

    /// <summary>
    /// BeginUpdate is paired with EndUpdate in the finally block, so repainting resumes even if
    /// reading a channel throws. The method walks the table rows, not the list, and fetches
    /// FChlList[i] for each row i.
    /// </summary>
    public void RefrashList() {
      Grid.BeginUpdate();
      try {
        DataTable dt = GetDataSource();
        if (dt == null) {
          return;
        }
        for (int i = 0; i < dt.Rows.Count; i++) {
          // Each item is used as a TChlPageNB101, and all of its DT* results are written as
          // display strings.
          TChlPageNB101 ACell = FChlList[i] as TChlPageNB101;
          DataRow dr = dt.Rows[i];
          dr[CCol_PortName] = ACell.HostChl.PortName;
          dr[CCol_ChlName] = ACell.DevID.GetCaption();
          dr[CCol_FunMode] = ACell.DTModeFunc();
          dr[CCol_V] = ACell.DTVValue(false);
          dr[CCol_A] = ACell.DTAValue(false);
          dr[CCol_P] = ACell.DTPValue(false);
          dr[CCol_Ah] = ACell.DTAhValue(false);
          dr[CCol_DVM] = ACell.DTDVMValue(false);
          dr[CCol_ACDC] = ACell.DTACDC(false);
          dr[CCol_ARangeTwo] = ACell.DTARangeTwo();
          dr[CCol_ZTExp] = ACell.DTDevState();
          dr[CCol_OnTime] = ACell.DTOnTime();
          dr[CCol_ZHRet] = ACell.DTRetToLine(0, false);
          dr[CCol_ZHRet2] = ACell.DTRetToLine(1, false);
          dr[CCol_ZHRet3] = ACell.DTRetToLine(2, false);
          dr[CCol_ZHRet4] = ACell.DTRetToLine(3, false);
          dr[CCol_ZHRet5] = ACell.DTRetToLine(4, false);
          string s1;
          // The data-file column shows a name only while recording is running; otherwise it is
          // empty.
          if (ACell.RecordDAT.IsRun) {
            s1 = ACell.RecordDAT.FileName;
          } else {
            s1 = "";
          }
          dr[CCol_DataFile] = s1;
        }
      } finally {
        Grid.EndUpdate();
      }
    }

    public void SetPopMenus(ContextMenuStrip AObj) {
      Grid.ContextMenuStrip = AObj;
    }

    /// <summary>
    /// Reads cell 0 of the focused row, which is the CCol_Index column, to find the channel. When
    /// the table has no rows, null is passed to DoSelectedItem.
    /// </summary>
    public void DoFocusedNode() {
      object sls = null;
      if (GetDataSource().Rows.Count > 0) {
        var chlIndex = Convert.ToInt32(GetFocusedCellValue(0));
        sls = FChlList[chlIndex];
      }
      DoSelectedItem(sls);
    }

    /// <summary>
    /// Maps the newly focused node to its channel through the stored index cell rather than the
    /// node's position; a null node, such as one left after the rows are cleared, is ignored.
    /// </summary>
    void lvList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
      if (e.Node == null) {
        return;
      }
      var treeList = sender as TreeList;
      if (treeList == null) return;
      int chlIndex = Convert.ToInt32(treeList.GetRowCellValue(e.Node, treeList.Columns[CCol_Index]));
      DoSelectedItem(FChlList[chlIndex]);
    }

    /// <summary>
    /// Custom paint: the ON column's background comes from the channel's DTOnColor, and the state
    /// column is always drawn in red text.
    /// </summary>
    void lvList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e) {
      var treeList = sender as TreeList;
      if (treeList == null) {return; }

      // AbsoluteIndex is compared with the position constants, which works because the columns
      // keep the order they were created in.
      if (e.Column.AbsoluteIndex == CCol_ON_n) {
        int chlIndex = Convert.ToInt32(treeList.GetRowCellValue(e.Node, treeList.Columns[CCol_Index]));
        Color color2;
        string s2;
        (FChlList[chlIndex] as TChlPageNB101).DTOnColor(out color2, out s2);
        e.Appearance.BackColor = color2;
      } else {
        if (e.Column.AbsoluteIndex == CCol_ZTExp_n) {
          e.Appearance.ForeColor = Color.Red;
        }
      }
    }

    /// <summary>
    /// AIndex counts from the first result column. AIndex 0 gives column 14 and AIndex 4 gives
    /// column 18; AIndex 5 gives 19, the data-file column, so the method returns without any
    /// change.
    /// </summary>
    public void PutHeadStr(int AIndex, string AText) {
      int indx2 = CCol_ZHRet_n + AIndex;
      if (indx2 >= CCol_DataFile_n) return;
      // A null or empty text falls back to the single-space caption the constructor uses.
      if (string.IsNullOrEmpty(AText)) {
        Grid.Columns[indx2].Caption = " ";
        return;
      }
      Grid.Columns[indx2].Caption = AText;
    }

    #region Designer generated code
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      // Disposes the designer container only when called from Dispose, not from a finalizer, then
      // lets the base control release its own resources.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    void InitializeComponent() {
      this.SuspendLayout();
      // 
      // FrameHostListView
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Name = "FrameHostListView";
      this.Size = new System.Drawing.Size(978, 505);
      this.ResumeLayout(false);

    }
    #endregion
    #endregion Designer generated code
  }//FrameHostListView
}
