/*
 * Shows the samples of a loaded file as a read-only table. A DataTable of string columns is bound
 * to a DevExpress TreeList, with one row per sample. Seven fixed column slots are addressed by
 * index constants that match the DataTable column order. Whether a slot is shown is kept both in
 * FColVisibleList and on the grid column, and SetColVisible updates the two together. LoadData
 * writes the optional P, R, Ah and Wh cells only for slots flagged visible, so callers set
 * visibility first. The table can be exported to an xlsx file from the owner or from the context
 * menu.
 */
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PRIRODOR.DataFX
{
    public class FrameFXDataView : UserControl
    {
        #region 数据成员
         
        const int CCOL_SysTime_n = 0;
        const int CCOL_V1_n = 1;
        const int CCOL_A1_n = 2;
        const int CCOL_P1_n = 3;
        const int CCOL_R1_n = 4;
        const int CCOL_Ah1_n = 5;
        const int CCOL_Wh1_n = 6;

        /// <summary>
        /// These become the DataTable column names and, through InitDataSource, the grid columns'
        /// FieldName values.
        /// </summary>
        const string CCOL_SysTime = "CCol_SysTime";
        const string CCOL_V1 = "CCOL_V1";
        const string CCOL_A1 = "CCOL_A1";
        const string CCOL_P1 = "CCOL_P1";
        const string CCOL_R1 = "CCOL_R1";
        const string CCOL_Ah1 = "CCOL_Ah1";
        const string CCOL_Wh1 = "CCOL_Wh1";

        /// <summary>
        /// This is the visibility state that GetColVisible and LoadData consult; only indexes 0 to
        /// 6 are used here.
        /// </summary>
        private bool[] FColVisibleList= new bool[32];

        #endregion

        #region 界面控件

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTreeList.TreeList lstData;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSysTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcV1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcA1;
        private System.Windows.Forms.ContextMenuStrip pmList;
        private System.Windows.Forms.ToolStripMenuItem mID_Export;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcV3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcV4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcV5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcV6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcV7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcV8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcV9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcV10;

        #endregion

        #region  构造/析构

        /// <summary>
        /// InitDataSource marks all seven captioned slots visible. The following calls then hide P,
        /// R, Ah and Wh, leaving time, voltage and current shown until the owner changes them.
        /// </summary>
        public FrameFXDataView()
            : base()
        { 
            InitializeComponent();
            InitDataSource();

            //默认先隐藏可选列
            this.VisiblePCol = false;
            this.VisibleRCol = false;//默认欧姆检测未开启
            SetColVisible(5, false); //默认隐藏AH列
            SetColVisible(6, false); //默认隐藏Wh列
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 数据表列标头
 
        /// <summary>
        /// Rebuilds the grid setup from scratch. It clears every flag, blanks and hides all eleven
        /// designer columns, creates the seven-column string table and binds the grid to it.
        /// </summary>
        private void InitDataSource()
        {
            for (int I = 0; I < FColVisibleList.Length; I++)
            {
                FColVisibleList[I]= false ;
            }
             
            for (int I = 0; I < lstData.Columns.Count; I++)
            {
                lstData.Columns[I].Caption = "";
                lstData.Columns[I].Visible = false;
            }
             
            DataTable LDTab;
            int ACol;
            LDTab = new DataTable("ChlList");
            LDTab.Columns.Add(CCOL_SysTime, typeof(string));
            LDTab.Columns.Add(CCOL_V1, typeof(string));
            LDTab.Columns.Add(CCOL_A1, typeof(string));
            LDTab.Columns.Add(CCOL_P1, typeof(string));
            LDTab.Columns.Add(CCOL_R1, typeof(string));
            LDTab.Columns.Add(CCOL_Ah1, typeof(string));
            LDTab.Columns.Add(CCOL_Wh1, typeof(string));
            // This overwrites the designer FieldName of the first seven grid columns. The
            // remaining four keep theirs, along with empty captions.
            for (int I = 0; I < LDTab.Columns.Count; I++)
            {
                DataColumn LDCol = LDTab.Columns[I];
                lstData.Columns[I].FieldName = LDCol.ColumnName;
            }
            ACol = CCOL_SysTime_n;
            lstData.Columns[ACol].Caption = CPub.LangV2.CommonRs.C_SysTime; 
            lstData.Columns[ACol].Width = 210;
            lstData.Columns[ACol].Visible = true;
            ACol = CCOL_V1_n;
            lstData.Columns[ACol].Caption = CPub.LangV2.CommonRs.C_Voltage + CPub.TAppPublic.GetVDW(true);
            lstData.Columns[ACol].Width = 100;
            ACol = CCOL_A1_n;
            lstData.Columns[ACol].Caption = CPub.LangV2.CommonRs.C_Current + CPub.TAppPublic.GetADW(true);
            lstData.Columns[ACol].Width = 100;
            ACol = CCOL_P1_n;
            lstData.Columns[ACol].Caption = CPub.LangV2.CommonRs.C_Power + CPub.TAppPublic.GetPDW(true);
            lstData.Columns[ACol].Width = 100;
            ACol = CCOL_R1_n;
            lstData.Columns[ACol].Caption = CPub.LangV2.CommonRs.C_Res +CPub.TAppPublic.GetRDW(true);
            lstData.Columns[ACol].Width = 100;
            ACol = CCOL_Ah1_n;
            // A non-empty caption lets the loop below mark Ah and Wh visible. SetColConfigAh and
            // SetColConfigWh later replace the caption with the unit text.
            lstData.Columns[ACol].Caption = "111";
            lstData.Columns[ACol].Width = 100;
            ACol = CCOL_Wh1_n;
            lstData.Columns[ACol].Caption = "111";
            lstData.Columns[ACol].Width = 100;

            // Only slots with a caption become visible here. Grid columns 7 to 10 are blank and
            // are outside this loop, so they stay hidden.
            for (int I = 0; I < LDTab.Columns.Count; I++)
            {
                if (!string.IsNullOrEmpty(lstData.Columns[I].Caption))
                {
                    FColVisibleList[I] = true;
                    lstData.Columns[I].Visible = true;
                }
            }  
            lstData.DataSource = LDTab;
            CPub.TAppDevExpress.InitGrid(lstData);
            CPub.TAppDevExpress.DisabledGridSort(lstData);
        }
        
        /// <summary>
        /// 数据表
        /// </summary>
        /// <returns></returns>
        private System.Data.DataTable GetDataSource()
        {  
            // Returns null when nothing or something other than a DataTable is bound; LoadData
            // then does nothing.
            if ( lstData.DataSource is System.Data.DataTable)
            {
                return (System.Data.DataTable)lstData.DataSource;  
            }
            else
            {
                return null; 
            } 
        }

        /// <summary>
        /// 加载数据，不刷新图表
        /// </summary>
        /// <param name="AMgr"></param>
        public void LoadData(TFXDataMgr AMgr)
        {
            // The same DataTable instance is reused, so rows from a previous file are cleared
            // rather than rebuilt.
            DataTable LTab = GetDataSource();
            if (LTab == null)
            {
                return;
            }

            lstData.BeginUpdate();
            try
            {
                //1.清除数据
                lstData.DataSource = null;
                LTab.Rows.Clear();
                //2.加载数据
                for (int I = 0; I < AMgr.SampItems.Count; I++)
                {
                    TFXDItemSamp LSamp = AMgr.SampItems[I];
                    DataRow LRow = LTab.NewRow();
                    // The row is attached before its cells are set. Optional cells skipped below
                    // stay DBNull; for example, with P shown and R hidden, every row has a power
                    // value and an empty resistance cell.
                    LTab.Rows.Add(LRow);
                    LRow[CCOL_SysTime_n] = LSamp.DTSysTime();
                    LRow[CCOL_V1_n] = LSamp.DTV();
                    LRow[CCOL_A1_n] = LSamp.DTA();
                    if (GetColVisible(CCOL_P1_n))
                    {
                        LRow[CCOL_P1_n] = LSamp.DTP(); 
                    }
                    if (  GetColVisible(CCOL_R1_n))
                    {
                        LRow[CCOL_R1_n] = LSamp.DTR();
                    }
                    if(GetColVisible(CCOL_Ah1_n))
                    {
                        LRow[CCOL_Ah1_n] = LSamp.DTAh();
                    }
                    if ( GetColVisible(CCOL_Wh1_n))
                    {
                        LRow[CCOL_Wh1_n] = LSamp.DTWh();
                    }
               
                }
                lstData.DataSource = LTab; 
            } finally
            {
                lstData.EndUpdate();
            }
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        public void DoExport()
        {
            // Exports the grid as displayed, so hidden columns are left out. A cancelled dialog
            // does nothing. If the user confirms, the saved file is then opened with its shell
            // association.
            SaveFileDialog LDlg = new SaveFileDialog();
            LDlg.Filter = "Excel(*.xlsx)|*.xlsx";
            if (LDlg.ShowDialog() == DialogResult.OK)
            {
                String LExlFileName = LDlg.FileName;
                lstData.ExportToXlsx(LExlFileName);
                if (FenveDor.PublicSys.ConfirmMsg(LangPRIRODOR.FrameFXDataView_DoExport))
                {
                    System.Diagnostics.Process.Start(LExlFileName);
                }
            }   
        }
        #endregion

        #region 事件

        private void mID_Export_Click(object sender, EventArgs e)
        {
            DoExport();
        }

        #endregion

        /// <summary>
        /// The getter reads the flag array, not the grid column, and the setter updates both.
        /// </summary>
        public bool VisibleRCol
        {
            get
            {
                return GetColVisible(CCOL_R1_n); 
            }
            set
            {
                SetColVisible(CCOL_R1_n, value);
            }
        }

        public bool VisiblePCol
        {
            get
            {
                return GetColVisible(CCOL_P1_n);  
            }
            set
            {
                SetColVisible(CCOL_P1_n, value);
            }
        }


        #region 列可视控制
        private bool GetColVisible(int AIndex)
        {
            return FColVisibleList[AIndex]; 
        }

        /// <summary>
        /// Keeps the flag and the grid column in step. AIndex must be a valid grid column index.
        /// </summary>
        private void SetColVisible(int AIndex, bool AValue)
        {
            lstData.Columns[AIndex].Visible =AValue;
            FColVisibleList[AIndex] = AValue; 
        }

        /// <summary>
        /// 设置AH
        /// </summary>
        public void SetColConfigAh(TFXDataMgr AMgr)
        {
            SetColVisible(CCOL_Ah1_n, AMgr.VisibleAh);
            lstData.Columns[CCOL_Ah1_n].Caption=string.Format("{0}({1})", CPub.LangV2.CommonRs.C_Ah, AMgr.AhDWStr);
        }

        /// <summary>
        /// Same as SetColConfigAh, but for the Wh slot, using VisibleWh and WhDWStr.
        /// </summary>
        public void SetColConfigWh(TFXDataMgr AMgr)
        {
            SetColVisible(CCOL_Wh1_n, AMgr.VisibleWh);
            lstData.Columns[CCOL_Wh1_n].Caption = string.Format("{0}({1})", CPub.LangV2.CommonRs.C_Wh, AMgr.WhDWStr);
        }

        /// <summary>
        /// 动态更改VDW显示
        /// </summary>
        /// <param name="AMgr"></param>
        public void PutVdw(TFXDataMgr AMgr)
        {
            // When the file does not enable its own unit, the caption shows the app-wide unit
            // as set in InitDataSource.
            if (AMgr.DmFile.EnabledVdw)
            {
                lstData.Columns[CCOL_V1_n].Caption = CPub.LangV2.CommonRs.C_Voltage + AfxPRIRODOR.GetVDW(true, AMgr.DmFile.Vdw);
            }
            else
            {
                lstData.Columns[CCOL_V1_n].Caption = CPub.LangV2.CommonRs.C_Voltage + CPub.TAppPublic.GetVDW(true);
            }
        }

        /// <summary>
        /// 动态更改ADWL显示
        /// </summary>
        /// <param name="AMgr"></param>
        public void PutAdw(TFXDataMgr AMgr)
        {
            // Mirrors PutVdw for current: the file's own Adw unit is used when EnabledAdw is set,
            // and the app-wide current unit otherwise.
            if (AMgr.DmFile.EnabledAdw)
            {
                lstData.Columns[CCOL_A1_n].Caption = CPub.LangV2.CommonRs.C_Current + AfxPRIRODOR.GetADW(true, AMgr.DmFile.Adw);
            }
            else
            {
                lstData.Columns[CCOL_A1_n].Caption = CPub.LangV2.CommonRs.C_Current + CPub.TAppPublic.GetADW(true);
            }
        }
        #endregion 

        #region 组件设计器生成的代码

        /// <summary>
        /// Creates eleven grid columns, although only the first seven get bound to data. Editing,
        /// filtering and the column and footer menus are disabled. The pmList context menu's export
        /// item runs DoExport.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameFXDataView));
            this.lstData = new DevExpress.XtraTreeList.TreeList();
            this.tlcSysTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcV1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcA1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcV3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcV4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcV5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcV6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcV7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcV8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcV9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcV10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pmList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mID_Export = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.lstData)).BeginInit();
            this.pmList.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstData
            // 
            this.lstData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSysTime,
            this.tlcV1,
            this.tlcA1,
            this.tlcV3,
            this.tlcV4,
            this.tlcV5,
            this.tlcV6,
            this.tlcV7,
            this.tlcV8,
            this.tlcV9,
            this.tlcV10});
            this.lstData.ContextMenuStrip = this.pmList;
            this.lstData.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.lstData, "lstData");
            this.lstData.FixedLineWidth = 3;
            this.lstData.HorzScrollStep = 4;
            this.lstData.MinWidth = 27;
            this.lstData.Name = "lstData";
            this.lstData.OptionsBehavior.Editable = false;
            this.lstData.OptionsCustomization.AllowFilter = false;
            this.lstData.OptionsMenu.EnableColumnMenu = false;
            this.lstData.OptionsMenu.EnableFooterMenu = false;
            this.lstData.OptionsView.AutoWidth = false;
            this.lstData.TreeLevelWidth = 24;
            // 
            // tlcSysTime
            // 
            resources.ApplyResources(this.tlcSysTime, "tlcSysTime");
            this.tlcSysTime.FieldName = "时间";
            this.tlcSysTime.Name = "tlcSysTime";
            // 
            // tlcV1
            // 
            resources.ApplyResources(this.tlcV1, "tlcV1");
            this.tlcV1.FieldName = "U1";
            this.tlcV1.Name = "tlcV1";
            // 
            // tlcA1
            // 
            resources.ApplyResources(this.tlcA1, "tlcA1");
            this.tlcA1.FieldName = "I1";
            this.tlcA1.Name = "tlcA1";
            // 
            // tlcV3
            // 
            resources.ApplyResources(this.tlcV3, "tlcV3");
            this.tlcV3.FieldName = "treeListColumn1";
            this.tlcV3.Name = "tlcV3";
            // 
            // tlcV4
            // 
            resources.ApplyResources(this.tlcV4, "tlcV4");
            this.tlcV4.FieldName = "treeListColumn2";
            this.tlcV4.Name = "tlcV4";
            // 
            // tlcV5
            // 
            resources.ApplyResources(this.tlcV5, "tlcV5");
            this.tlcV5.FieldName = " ";
            this.tlcV5.Name = "tlcV5";
            // 
            // tlcV6
            // 
            resources.ApplyResources(this.tlcV6, "tlcV6");
            this.tlcV6.FieldName = "treeListColumn1";
            this.tlcV6.Name = "tlcV6";
            // 
            // tlcV7
            // 
            resources.ApplyResources(this.tlcV7, "tlcV7");
            this.tlcV7.FieldName = "treeListColumn1";
            this.tlcV7.Name = "tlcV7";
            // 
            // tlcV8
            // 
            resources.ApplyResources(this.tlcV8, "tlcV8");
            this.tlcV8.FieldName = "treeListColumn2";
            this.tlcV8.Name = "tlcV8";
            // 
            // tlcV9
            // 
            resources.ApplyResources(this.tlcV9, "tlcV9");
            this.tlcV9.FieldName = "treeListColumn3";
            this.tlcV9.Name = "tlcV9";
            // 
            // tlcV10
            // 
            resources.ApplyResources(this.tlcV10, "tlcV10");
            this.tlcV10.FieldName = "treeListColumn4";
            this.tlcV10.Name = "tlcV10";
            // 
            // pmList
            // 
            this.pmList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pmList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mID_Export});
            this.pmList.Name = "pmList";
            resources.ApplyResources(this.pmList, "pmList");
            // 
            // mID_Export
            // 
            this.mID_Export.Name = "mID_Export";
            resources.ApplyResources(this.mID_Export, "mID_Export");
            this.mID_Export.Click += new System.EventHandler(this.mID_Export_Click);
            // 
            // FrameFXDataView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lstData);
            this.Name = "FrameFXDataView";
            ((System.ComponentModel.ISupportInitialize)(this.lstData)).EndInit();
            this.pmList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
