/*
 * A batch settings dialog that shows one grid row per channel for a single mode (CC, CV, CP or
 * CR). It loads each channel's stored set value, plus the rise and fall slopes in CC mode, from
 * the channel's INI manager registers and lets the user edit them. On OK it validates every row,
 * writes the values to each channel's hardware port, saves them back to the INI manager and starts
 * a test on every channel. Callers must call PutMF before PutChl, because PutMF picks the register
 * numbers that _LoadChlData reads. After that they call ShowDialog through IFormMFInterface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using FenveDor;

using CPub;
using N8350.Host;
using N8350.APIInstrument;

namespace N8350.UIHost
{
    // <summary>
    /// 通道扩展界面(批量设置用)
    /// </summary>
    internal class FormMFCCBat : TCustomDlgFormV2, IFormMFInterface
    {
        /// <summary>
        /// Private copy of the channel list passed to PutChl. Each grid row also keeps a reference
        /// to the same TChlPage object in its CCol_object cell.
        /// </summary>
        private TChlPageList FChlList;
        private TDevModeFunc FMF;

        /// <summary>
        /// Register numbers set by PutMF. The same numbers are used for INI reads and writes and
        /// for the WriteFloat calls to the device. Outside CC mode only FReg1 is assigned, so FReg2
        /// and FReg3 keep whatever they held before (0 on a new form).
        /// </summary>
        private int FReg1;
        private int FReg2;
        private int FReg3;

        /// <summary>
        /// Localized labels used as column captions and as prefixes in the validation and write
        /// error messages.
        /// </summary>
        private string FlblTextSet1; //设定值
        private string FlblTextSet2;
        private string FlblTextSet3;
        #region Grid
        private const string CCol_Index = "CCol_Index";
        private const string CCol_object = "CCol_object";
        private const string CCol_Chn = "CCol_Chn";
        private const string CCol_PortName = "CCol_PortName";

        private const string CCol_SetValue = "CCol_SetValue";
        private const string CCol_Slope1 = "CCol_Slope1";
        private const string CCol_Slope2 = "CCol_Slope2";

        /// <summary>
        /// These positions must match both the DataTable column order in InitDataSource and the
        /// order of the columns added to gtvList in InitializeComponent, because binding pairs the
        /// two by position.
        /// </summary>
        private const int CCol_Index_n = 0;
        private const int CCol_object_n = 1;
        private const int CCol_Chn_n = 2;
        private const int CCol_PortName_n = 3;

        private const int CCol_SetValue_n = 4;
        private const int CCol_Slope1_n = 5;
        private const int CCol_Slope2_n = 6;
        private bool FVisiblePortName;
        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraGrid.GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList2;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList3;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gtvListIndex;
        private DevExpress.XtraGrid.Columns.GridColumn gtvList5;
        private DevExpress.XtraGrid.Columns.GridColumn gtvListObject;

        public FormMFCCBat()
        {
            InitializeComponent();
            // Localizes the form's captions before the hint texts below are read.
            G_AppGlobal.Lang.ReadForm(this, "", false);
            base.PutLabelHint();
            FlblTextSet1 = G_AppGlobal.Lang.ReadHint("FormMFCCBat_Init", "设定值");
            FlblTextSet2 = G_AppGlobal.Lang.ReadHint("FormMFCCBat_Init2", "上升斜率");
            FlblTextSet3 = G_AppGlobal.Lang.ReadHint("FormMFCCBat_Init3", "下降斜率");

            FChlList = new TChlPageList();

            InitDataSource();

            // InitDataSource turns editing off for every column, so the three value columns are
            // switched back on here. Calling the two in the other order would leave the whole grid
            // read-only.
            gtvList.Columns[CCol_SetValue_n].OptionsColumn.AllowEdit = true;
            gtvList.Columns[CCol_Slope1_n].OptionsColumn.AllowEdit = true;
            gtvList.Columns[CCol_Slope2_n].OptionsColumn.AllowEdit = true;

            TAppDevExpress.DisabledGridSort(gtvList);
            TAppDevExpress.PutEvenRowColor(gtvList);
        }
        #region 数据源操作
        public void InitDataSource()
        {
            // The value columns are typed double, so grid edits are stored as numbers. Index and
            // object are hidden bookkeeping columns.
            DataTable dt = new DataTable("ChlList");
            dt.Columns.Add(CCol_Index, typeof(int));
            dt.Columns.Add(CCol_object, typeof(object));
            dt.Columns.Add(CCol_Chn, typeof(string));
            dt.Columns.Add(CCol_PortName, typeof(string));
            dt.Columns.Add(CCol_SetValue, typeof(double));
            dt.Columns.Add(CCol_Slope1, typeof(double));
            dt.Columns.Add(CCol_Slope2, typeof(double));

            //设置DevExpress绑定
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                DataColumn dc = dt.Columns[i];
                // Binding is by position: DataTable column i feeds grid column i. Both have seven
                // columns, so CCol_SetValue (index 4) lands on gtvList3.
                gtvList.Columns[i].FieldName = dc.ColumnName;
            }

            for (int i = 0; i < gtvList.Columns.Count; i++)
            {
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }
            grdList.DataSource = dt;
        }

        private DataTable GetDataSource()
        {
            // Returns null for any other data source. Callers use the result directly and rely on
            // InitDataSource having bound a DataTable.
            if (grdList.DataSource is DataTable)
                return ((DataTable)grdList.DataSource);
            else return null;
        }

        private void SetColumnCaption(int AIndex, string AText)
        {
            gtvList.Columns[AIndex].Caption = AText;
        }

        private void SetColCaptionSetValue(string AText)
        {
            SetColumnCaption(CCol_SetValue_n, AText);
        }

        private void SetColCaptionSlope1(string AText)
        {
            SetColumnCaption(CCol_Slope1_n, AText);
        }

        private void SetColCaptionSlope2(string AText)
        {
            SetColumnCaption(CCol_Slope2_n, AText);
        }

        private void SetColVisibleSlope(bool AValue)
        {
            // Slope visibility also works as the mode flag: GetColVisibleSlope decides whether
            // slopes are validated in CheckTJ and written in PutCmd.
            gtvList.Columns[CCol_Slope1_n].Visible = AValue;
            gtvList.Columns[CCol_Slope2_n].Visible = AValue;
        }

        private bool GetColVisibleSlope()
        {
            // Only Slope1 is checked, because SetColVisibleSlope always changes both slope columns
            // together.
            return gtvList.Columns[CCol_Slope1_n].Visible;
        }
        #endregion

        #region 按扭事件
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If validation or a write fails, the dialog stays open so the user can correct the
            // value.
            if (PutOK())
                this.Close();
        }
        #endregion

        #region 初始化操作
        /// <summary>
        /// 获取行数据
        /// </summary>
        /// <param name="ARowIndex">从0开始</param>
        /// <param name="ASetValue"></param>
        /// <param name="ASlope1"></param>
        /// <param name="ASlope2"></param>
        private void GetGridRowData(int ARowIndex, out double ASetValue, out double ASlope1, out double ASlope2)
        {
            // Zero is returned when ARowIndex is past the last row.
            ASetValue = 0;
            ASlope1 = 0;
            ASlope2 = 0;

            DataTable dt = GetDataSource();
            if (ARowIndex < dt.Rows.Count)
            {
                DataRow dr = dt.Rows[ARowIndex];
                // -99 is the fallback passed to ToFloatDef. Because it is negative, any cell that
                // falls back to it fails the < 0 checks in CheckTJ.
                ASetValue = FenveDor.PublicSys.ToFloatDef(dr[CCol_SetValue], -99);
                ASlope1 = FenveDor.PublicSys.ToFloatDef(dr[CCol_Slope1], -99);
                ASlope2 = FenveDor.PublicSys.ToFloatDef(dr[CCol_Slope2], -99);
            }
        }

        private bool CheckTJ()
        {
            bool Result = false;
            DataTable dt = GetDataSource();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                double lvSetValue;
                double lvSlope1;
                double lvSlope2;
                GetGridRowData(i, out lvSetValue, out lvSlope1, out lvSlope2);
                // Messages use one-based row numbers: grid index 2 is reported as "Row3,".
                int RowNo = i + 1;
                // Stops at the first bad value. Zero is allowed; only negative values are
                // rejected.
                if (lvSetValue < 0)
                {
                    PublicSys.InfMsg(string.Format("Row{0},", RowNo) + FlblTextSet1 + "," + TAppPublic.C_Error);
                    return Result;
                }
                // Slopes are checked only while the slope columns are visible, which is CC mode.
                if (GetColVisibleSlope())
                {
                    if (lvSlope1 < 0)
                    {
                        PublicSys.InfMsg(string.Format("Row{0},", RowNo) + FlblTextSet2 + "," + TAppPublic.C_Error);
                        return Result;
                    }
                    if (lvSlope2 < 0)
                    {
                        PublicSys.InfMsg(string.Format("Row{0},", RowNo) + FlblTextSet3 + "," + TAppPublic.C_Error);
                        return Result;
                    }
                }
            }
            Result = true;
            return Result;
        }
        #endregion

        #region IMgr数据
        void _MgrDataChlRead(TChlPage AChl, out double ASet1, out double ASet2, out double ASet3)
        {
            // Missing values are read as 0.
            ASet1 = AChl.INIMgr.ReadRegValueFloat(FReg1, 0);
            ASet2 = AChl.INIMgr.ReadRegValueFloat(FReg2, 0);
            ASet3 = AChl.INIMgr.ReadRegValueFloat(FReg3, 0);
        }
        void _MgrDataChlWrite(TChlPage AChl, double ASet1, double ASet2, double ASet3)
        {
            // Writes all three registers even outside CC mode, using whatever FReg2 and FReg3
            // currently hold.
            AChl.INIMgr.WriteRegValue(FReg1, ASet1);
            AChl.INIMgr.WriteRegValue(FReg2, ASet2);
            AChl.INIMgr.WriteRegValue(FReg3, ASet3);
        }
        #endregion

        public void PutMF(TDevModeFunc AMF)
        {
            FMF = AMF;
            // CC keeps the slope columns visible and uses three registers. The other modes hide
            // the slopes and assign only FReg1. Slopes are captioned in A/ms.
            if (AMF == TDevModeFunc.CC)
            {
                // The unit suffix for the set value comes from TAppPublic, one getter per mode.
                SetColCaptionSetValue(FlblTextSet1 + TAppPublic.GetADW(true));
                SetColCaptionSlope1(FlblTextSet2 + "(A/ms)");
                SetColCaptionSlope2(FlblTextSet3 + "(A/ms)");

                FReg1 = 11;
                FReg2 = 13;
                FReg3 = 14;
            }
            else if (AMF == TDevModeFunc.CV)
            {
                SetColCaptionSetValue(FlblTextSet1 + TAppPublic.GetVDW(true));
                SetColVisibleSlope(false);
                FReg1 = 21;
            }
            else if (AMF == TDevModeFunc.CP)
            {
                SetColCaptionSetValue(FlblTextSet1 + TAppPublic.GetPDW(true));
                SetColVisibleSlope(false);
                FReg1 = 31;
            }
            else if (AMF == TDevModeFunc.CR)
            {
                SetColCaptionSetValue(FlblTextSet1 + TAppPublic.GetRDW(true));
                SetColVisibleSlope(false);
                FReg1 = 41;
            }
        }
        public bool VisiblePortName
        {
            get { return FVisiblePortName; }
            set
            {
                FVisiblePortName = value;
                // Shows or hides the port name column to match the stored flag.
                gtvList.Columns[CCol_PortName_n].Visible = FVisiblePortName;
            }
        }
        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            // Replaces any earlier list and then rebuilds the grid. FReg1 to FReg3 must already be
            // set by PutMF.
            FChlList.Clear();
            FChlList.AddRange(AList);
            _LoadChlData();
        }

        private void _LoadChlData()
        {
            DataTable dt = GetDataSource();

            // BeginUpdate stops repaints during the rebuild. EndUpdate sits in finally so the grid
            // is released even if reading a channel throws.
            gtvList.BeginUpdate();
            try
            {
                // Removes old rows, so calling PutChl again replaces the grid's contents instead
                // of adding to them.
                dt.Clear();
                for (int i = 0; i < FChlList.Count; i++)
                {
                    TChlPage Chl = FChlList[i];

                    DataRow dr = dt.NewRow();
                    // Row i is built from FChlList[i]. Grid sorting is disabled, so the row order
                    // stays the same as the list order.
                    dr[CCol_Index] = i;
                    dr[CCol_object] = Chl;

                    dr[CCol_Chn] = Chl.DevID.GetCaption();
                    dr[CCol_PortName] = Chl.HostChl.PortName;

                    // Rows start at zero and the second pass overwrites them with the stored
                    // register values.
                    dr[CCol_SetValue] = 0;
                    dr[CCol_Slope1] = 0;
                    dr[CCol_Slope2] = 0;

                    dt.Rows.Add(dr);
                }

                //Mgr
                foreach (DataRow dr in dt.Rows)
                {
                    TChlPage Chl = dr[CCol_object] as TChlPage;
                    double lvSet1, lvSet2, lvSet3;
                    _MgrDataChlRead(Chl, out lvSet1, out lvSet2, out lvSet3);
                    dr[CCol_SetValue] = lvSet1;
                    dr[CCol_Slope1] = lvSet2;
                    dr[CCol_Slope2] = lvSet3;
                }
            }
            finally
            {
                gtvList.EndUpdate();
            }
        }

        private bool PutCmd(TChlPage AChl, double ASet1, double ASet2, double ASet3, out string AErrStr)
        {
            bool Result = false;
            AErrStr = "";
            if (!AChl.IsON)//兼容：设置值前，先切换功能，要不然8350会自动限制不能写入超大的值
            {
                // If the mode switch fails, PutCmd returns false and leaves AErrStr empty.
                Result = AChl.HostChl.PutModeFunc(FMF);
                if (!Result)
                    return Result;
            }

            // The port stays locked for all writes to this channel. UnlockPort is in finally so
            // every early return releases it.
            AChl.HostChl.LockPort();
            try
            {
                string lvErrStr;
                Result = AChl.HostChl.WriteFloat(FReg1, ASet1, out lvErrStr);
                if (!Result)
                {
                    // The error text is the field label, a line break, then the device message.
                    // Writing stops at the first register that fails.
                    AErrStr = FlblTextSet1 + PubTypes.NewLines + lvErrStr;
                    return Result;
                }
                // Slopes are sent only in CC mode; in the other modes ASet2 and ASet3 are ignored
                // here.
                if (GetColVisibleSlope())
                {
                    Result = AChl.HostChl.WriteFloat(FReg2, ASet2, out lvErrStr);
                    if (!Result)
                    {
                        AErrStr = FlblTextSet2 + PubTypes.NewLines + lvErrStr;
                        return Result;
                    }

                    Result = AChl.HostChl.WriteFloat(FReg3, ASet3, out lvErrStr);
                    if (!Result)
                    {
                        AErrStr = FlblTextSet3 + PubTypes.NewLines + lvErrStr;
                        return Result;
                    }
                }

                Result = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return Result;
        } 
        #region Result
        private bool PutOK()
        {
            bool Result = false;

            // Invalid rows stop the whole operation before anything is sent to any channel.
            if (!CheckTJ())
                return Result;

            //发送数据-------------------------------------------------------
            G_AppGlobal.AfxHostObj.BeginCmd();
            // EndCmd in finally pairs with the BeginCmd just above, including on the early return
            // after a failed channel.
            try
            {
                DataTable dt = GetDataSource();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Channels are written in grid order. On the first failure the channels before
                    // it have already been written, but nothing is saved to the INI manager and no
                    // test is started.
                    TChlPage Chl = dt.Rows[i][CCol_object] as TChlPage;
                    double lvSetValue;
                    double lvSlope1;
                    double lvSlope2;
                    GetGridRowData(i, out lvSetValue, out lvSlope1, out lvSlope2);

                    string lvErrStr;
                    if (!PutCmd(Chl, lvSetValue, lvSlope1, lvSlope2, out lvErrStr))
                    {
                        FenveDor.TDevID DevID = Chl.DevID;
                        PublicSys.InfMsg(DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + lvErrStr);
                        return Result;
                    }
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            // Saving runs only after every channel write has succeeded.
            SaveChlData();
            #region 自动开始通道测试
            // Starts a test on every channel in the list, not only those whose values changed.
            for (int i = 0; i < FChlList.Count; i++)
            {
                TChlPage lvChl = FChlList[i];
                lvChl.StartTest();
            }
            #endregion

            // Sets the inherited update flag, marking that the batch was applied.
            FIsUpdate = true;
            return true;
        }
        private void SaveChlData()
        {
            DataTable dt = GetDataSource();
            foreach (DataRow dr in dt.Rows)
            {
                TChlPage Chl = dr[CCol_object] as TChlPage;

                // Here the fallback is 0, not -99, because CheckTJ has already accepted these
                // rows.
                double lvSet1 = FenveDor.PublicSys.ToFloatDef(dr[CCol_SetValue], 0);
                double lvSet2 = FenveDor.PublicSys.ToFloatDef(dr[CCol_Slope1], 0);
                double lvSet3 = FenveDor.PublicSys.ToFloatDef(dr[CCol_Slope2], 0); ;

                _MgrDataChlWrite(Chl, lvSet1, lvSet2, lvSet3);
            }
        } 
        #endregion

        #region Windows
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal of the component container, followed by the base form's
            // cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvListIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvListObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(405, 455);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(486, 455);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWork.Controls.Add(this.grdList);
            this.pnlWork.Location = new System.Drawing.Point(12, 10);
            this.pnlWork.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(549, 440);
            this.pnlWork.TabIndex = 0;
            // 
            // grdList
            // 
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdList.Location = new System.Drawing.Point(2, 2);
            this.grdList.MainView = this.gtvList;
            this.grdList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemComboBox1});
            this.grdList.Size = new System.Drawing.Size(545, 436);
            this.grdList.TabIndex = 3;
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
            // 
            // gtvList
            // 
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvListIndex,
            this.gtvListObject,
            this.gtvList1,
            this.gtvList2,
            this.gtvList3,
            this.gtvList4,
            this.gtvList5});
            this.gtvList.DetailHeight = 258;
            this.gtvList.FixedLineWidth = 1;
            this.gtvList.GridControl = this.grdList;
            this.gtvList.Name = "gtvList";
            this.gtvList.OptionsCustomization.AllowFilter = false;
            this.gtvList.OptionsCustomization.AllowGroup = false;
            this.gtvList.OptionsCustomization.AllowSort = false;
            this.gtvList.OptionsMenu.EnableColumnMenu = false;
            this.gtvList.OptionsMenu.EnableFooterMenu = false;
            this.gtvList.OptionsMenu.EnableGroupPanelMenu = false;
            this.gtvList.OptionsView.ColumnAutoWidth = false;
            this.gtvList.OptionsView.ShowGroupPanel = false;
            // 
            // gtvListIndex
            // 
            this.gtvListIndex.Caption = " ";
            this.gtvListIndex.MinWidth = 17;
            this.gtvListIndex.Name = "gtvListIndex";
            this.gtvListIndex.Width = 66;
            // 
            // gtvListObject
            // 
            this.gtvListObject.Caption = " ";
            this.gtvListObject.MinWidth = 17;
            this.gtvListObject.Name = "gtvListObject";
            this.gtvListObject.Width = 66;
            // 
            // gtvList1
            // 
            this.gtvList1.Caption = "通道";
            this.gtvList1.MinWidth = 17;
            this.gtvList1.Name = "gtvList1";
            this.gtvList1.Visible = true;
            this.gtvList1.VisibleIndex = 0;
            this.gtvList1.Width = 87;
            // 
            // gtvList2
            // 
            this.gtvList2.Caption = " ";
            this.gtvList2.MinWidth = 17;
            this.gtvList2.Name = "gtvList2";
            this.gtvList2.Visible = true;
            this.gtvList2.VisibleIndex = 1;
            this.gtvList2.Width = 140;
            // 
            // gtvList3
            // 
            this.gtvList3.Caption = "设定值";
            this.gtvList3.MinWidth = 17;
            this.gtvList3.Name = "gtvList3";
            this.gtvList3.Visible = true;
            this.gtvList3.VisibleIndex = 2;
            this.gtvList3.Width = 87;
            // 
            // gtvList4
            // 
            this.gtvList4.Caption = " ";
            this.gtvList4.MinWidth = 17;
            this.gtvList4.Name = "gtvList4";
            this.gtvList4.Visible = true;
            this.gtvList4.VisibleIndex = 3;
            this.gtvList4.Width = 87;
            // 
            // gtvList5
            // 
            this.gtvList5.Caption = " ";
            this.gtvList5.MinWidth = 17;
            this.gtvList5.Name = "gtvList5";
            this.gtvList5.Visible = true;
            this.gtvList5.VisibleIndex = 4;
            this.gtvList5.Width = 87;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // FormMFCCBat
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(572, 486);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.Name = "FormMFCCBat";
            this.Text = "设置";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        /// <summary>
        /// Explicit interface member that forwards to the form's modal ShowDialog and returns its
        /// result.
        /// </summary>
        DialogResult IFormMFInterface.ShowDialog()
        {
            return this.ShowDialog();
        }
    }
}
