/*
 * Lets the user view and edit, per channel of a device page, an enable flag plus a lower and an
 * upper limit, shown in a grid bound to a DataTable. LoadData must run first: it stores the page
 * in FMod, pairs each channel with an item saved in a per-device XML file, and fills one table row
 * per item in the same order, so row i always belongs to FConfigItemList[i]. The buttons change
 * only table rows; OK copies the rows into the items, writes them to the device over the host
 * port, and saves the XML only after every write has succeeded.
 */
using CPub;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System;
using System.Data;
using System.Windows.Forms;

namespace N1200.Config
{
    internal partial class FormDevLimit : TCustomDlgFormV2
    {
        /// <summary>
        /// Set by LoadData; GetFileName, the device read and the device write all dereference it,
        /// so they can only run after LoadData.
        /// </summary>
        private N1200.Host.TModPage FMod;
        /// <summary>
        /// Register bases; a channel's register is the base plus that channel's DevAddr.
        /// </summary>
        private int FReg_f_L;
        private int FReg_f_H;
        private int fReg_n_Enabled;
        #region 常量
        /// <summary>
        /// Field names of the DataTable columns, bound to the grid by position in InitDataSource.
        /// </summary>
        private const string CCol_Index = "CCol_Index";
        private const string CCol_Caption = "CCol_Caption";
        private const string CCol_Enabled = "CCol_Enabled";
        private const string CCol_LimitL = "CCol_LimitL";
        private const string CCol_LimitH = "CCol_LimitH";

        /// <summary>
        /// Row positions of the same columns; CheckTJ and btnReadDev index rows with these, so they
        /// must match the order in which InitDataSource adds the columns.
        /// </summary>
        private const int CCol_Index_n = 0;
        private const int CCol_Caption_n = 1;
        private const int CCol_Enabled_n = 2;
        private const int CCol_LimitL_n = 3;
        private const int CCol_LimitH_n = 4;


        #endregion
        private TDevLimitItemList FConfigItemList;
        public FormDevLimit()
        {
            InitializeComponent();
            FConfigItemList = new TDevLimitItemList();
            // For a channel with DevAddr 3 these give lower limit 1303, upper limit 1503 and
            // enable flag 1703.
            FReg_f_H = 1500;
            FReg_f_L = 1300;
            fReg_n_Enabled = 1700;

            InitDataSource();
        }
        /// <summary>
        /// 初始化数据源
        /// </summary>
        private void InitDataSource()
        {
            // Grid columns are, in order, the hidden index, channel name, enable, lower limit and
            // upper limit; only the last three are left editable.
            for (int i =0;i< gtvList.Columns.Count;i++)
            {
                gtvList.Columns[i].OptionsColumn.AllowEdit = false;
            }
            gtvList.Columns[2].OptionsColumn.AllowEdit = true;//启用
            gtvList.Columns[3].OptionsColumn.AllowEdit = true;
            gtvList.Columns[4].OptionsColumn.AllowEdit = true;

            DataTable vTable = new DataTable("ChlList");
            //序号，名称，
            vTable.Columns.Add(CCol_Index, typeof(Int32));
            vTable.Columns.Add(CCol_Caption, typeof(string));
            vTable.Columns.Add(CCol_Enabled, typeof(bool));
            vTable.Columns.Add(CCol_LimitL, typeof(double));
            vTable.Columns.Add(CCol_LimitH, typeof(double));

            // The i-th table column becomes the FieldName of the i-th grid column, so the hidden
            // gtvList1 binds CCol_Index; reordering either list breaks the binding.
            for (int i = 0; i < vTable.Columns.Count; i++)
            {
                DataColumn col = vTable.Columns[i];
                gtvList.Columns[i].FieldName = col.ColumnName;
            }
            ((GridControl)grdList).DataSource = vTable;

            // The lower and upper captions get the string returned by G_AppGlobal.GetDW(true)
            // appended.
            gtvList.Columns[3].Caption = gtvList.Columns[3].Caption + G_AppGlobal.GetDW(true);
            gtvList.Columns[4].Caption = gtvList.Columns[4].Caption + G_AppGlobal.GetDW(true);

            CPub.TAppDevExpress.InitGrid(gtvList);
            CPub.TAppDevExpress.DisabledGridSort(gtvList);
            CPub.TAppDevExpress.PutEvenRowColor(gtvList);
        }
        /// <summary>
        /// Returns null when the grid is not bound to a DataTable; LoadData is the only caller that
        /// checks for that.
        /// </summary>
        protected System.Data.DataTable GetDataSource()
        {
            if (grdList.DataSource is System.Data.DataTable)
            {
                return (System.Data.DataTable)grdList.DataSource;
            }
            else
            {
                return null;
            }
        }

        public void LoadData(N1200.Host.TModPage ACtrlPage)
        {
            FMod = ACtrlPage;

            TDevLimitItemList vLimitItemList = new TDevLimitItemList();
            // Channels whose NID has no saved item get a new TDevLimitItem with its default
            // values.
            vLimitItemList.LoadFormXMLFile(this.GetFileName());
            
            //重建
            FConfigItemList.Clear();
            // The item list follows the order of ACtrlPage.ChlList, and the rows below follow the
            // item list.
            foreach (var chl in ACtrlPage.ChlList)
            {
                //找
                TDevLimitItem vFindItem = vLimitItemList.FindItem(chl.DevID.NID);
                //找不到新建
                if (vFindItem == null)
                {
                    vFindItem = new TDevLimitItem();
                }   
                //与当前对象，建立绑定关系
                vFindItem.BindChl = chl;
                FConfigItemList.Add(vFindItem);
            }

            grdList.BeginUpdate();
            try
            {
                DataTable vDTable = this.GetDataSource();
                // Returning here still runs EndUpdate in the finally block.
                if (vDTable == null)
                    return;
                vDTable.Rows.Clear();
                for (int ixItem = 0; ixItem < FConfigItemList.Count; ixItem++)
                {
                    var vItem = FConfigItemList[ixItem];
                    DataRow vRow = vDTable.NewRow();
                    #region 填充数据集
                    // CCol_Index is left unset; its column is hidden.
                    vRow[CCol_Caption] = vItem.DTCaption();
                    vRow[CCol_Enabled] = vItem.Enabled;
                    vRow[CCol_LimitL] = vItem.LimitL;
                    vRow[CCol_LimitH] = vItem.LimitH;
                    #endregion
                    vDTable.Rows.Add(vRow);
                }

            }
            finally
            {
                grdList.EndUpdate();
            }
        }
        /// <summary>
        /// Config directory, a fixed prefix, the device's formatted name and ".xml"; it needs FMod
        /// to be set.
        /// </summary>
        private string GetFileName()
        {
            return FenveDor.PubTypes.GetDirConfig(true) + "N1200_DevLimit_" + FMod.DevID.GetFmtName() + ".xml";
        }

        private void btnAllChk_Click(object sender, EventArgs e)
        {
            DoAllChk(true);
        }

        private void btnAllUnchk_Click(object sender, EventArgs e)
        {
            DoAllChk(false);
        }
        /// <summary>
        /// Only the table cells change; the items take the new flags when OK runs CheckTJ.
        /// </summary>
        private void DoAllChk(bool AChecked)
        {
            DataTable vTable = this.GetDataSource();
            for (int i = 0; i < vTable.Rows.Count; i++)
            {
                vTable.Rows[i][CCol_Enabled] = AChecked;
            }
        }

        private void btnBatEdit_Click(object sender, EventArgs e)
        {
            // The editor is seeded from the first item, so there must be at least one.
            if (FConfigItemList.Count == 0)
                return;
            FormEditDevLimit vForm = new FormEditDevLimit();
            // Called with true and the first item before the dialog is shown, and with false
            // afterwards to fill vValues.
            vForm.UpdateToCtrl(FConfigItemList[0],true);
            vForm.ShowDialog();
            if(vForm.IsUpdate)
            {
                TDevLimitItem vValues = new TDevLimitItem();

                vForm.UpdateToCtrl(vValues, false);

                DataTable vTable = this.GetDataSource();

                // Only the two limits are copied to every row; enable flags are left as they are.
                foreach(DataRow vRow in vTable.Rows)
                {
                    vRow[CCol_LimitH] = vValues.LimitH;
                    vRow[CCol_LimitL] = vValues.LimitL;
                }
            }
        }

        /// <summary>
        /// On a failed check or a failed write the message is shown, the dialog stays open and
        /// neither the XML nor FIsUpdate is touched.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string sErr = "";
            if(!this.CheckTJ(ref sErr))
            {
                FenveDor.PublicSys.InfMsg(sErr);
                return;
            }

            if(!this.PutCmd(ref sErr))
            {
                FenveDor.PublicSys.InfMsg(sErr);
                return;
            }

            FConfigItemList.SaveToXMLFile(GetFileName());
            FIsUpdate = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each row is copied into its item before it is checked, so a failure leaves the earlier
        /// items already updated. A cell that cannot be converted yields the fallback -99 and is
        /// refused; the message numbers rows from 1, so the third row gives "3, ...".
        /// </summary>
        private bool CheckTJ(ref string sErr)
        {
            bool Result = false;
            DataTable vTable = this.GetDataSource();
            for(int i = 0;i<FConfigItemList.Count;i++)
            {
                var vItem = FConfigItemList[i];
                DataRow vRow = vTable.Rows[i];

                vItem.Enabled = Convert.ToBoolean(vRow[CCol_Enabled_n]);
                vItem.LimitH = FenveDor.PublicSys.ToFloatDef(vRow[CCol_LimitH_n],-99);
                vItem.LimitL = FenveDor.PublicSys.ToFloatDef(vRow[CCol_LimitL_n],-99);

                if(vItem.LimitH == -99 || vItem.LimitL == -99)
                {
                    sErr = String.Format("{0}, 上下限值，设置错误",i+1);
                    return Result;
                }

            }
            return true;

        }

        /// <summary>
        /// Read values go only into the grid rows; the items get them when OK is pressed.
        /// </summary>
        private void btnReadDev_Click(object sender, EventArgs e)
        {
            DataTable vTable = this.GetDataSource();

            FMod.Host.LockPort();
            try
            {
                for (int i = 0; i < FConfigItemList.Count; i++)
                {
                    var vItem = FConfigItemList[i];
                    if (vItem.BindChl != null)
                    {
                        int vAddr = vItem.BindChl.HostChl.DevAddr;
                        DataRow vRow = vTable.Rows[i];
                        #region 读数据
                        double vValue = default(double);
                        // The value read here is converted with VtoMV, the inverse of the MVtoV
                        // used when writing, so the grid always holds the converted unit.
                        // A failed read keeps the saved value in its cell.
                        if (FMod.Host.NTXPort.ReadFloat(FReg_f_L + vAddr, out vValue))
                            vRow[CCol_LimitL] = G_AppGlobal.VtoMV(vValue);

                        if (FMod.Host.NTXPort.ReadFloat(FReg_f_H + vAddr, out vValue))
                            vRow[CCol_LimitH] = G_AppGlobal.VtoMV(vValue);

                        int vValueInt;
                        // The cell becomes true only when the register reads exactly 1, and false
                        // for any other value read; a failed read leaves the cell unchanged.
                        if (FMod.Host.NTXPort.ReadInteger(this.fReg_n_Enabled + vAddr,out vValueInt))
                            vRow[CCol_Enabled_n] = vValueInt == 1;

                        #endregion

                    }
                }
            }
            finally
            {
                // Unlocking in finally frees the port even when a read throws.
                FMod.Host.UnlockPort();
            }
        }

        /// <summary>
        /// Stops at the first failed write and returns false with AErr set; channels earlier in the
        /// list have already been written, and btnOK_Click then does not save the XML. Items
        /// without a bound channel are skipped.
        /// </summary>
        private bool PutCmd(ref string AErr)
        {
            bool Result = false;

            FMod.Host.LockPort();
            try
            {
                for (int i = 0; i < FConfigItemList.Count; i++)
                {
                    var vItem = FConfigItemList[i];
                    if (vItem.BindChl != null)
                    {
                        int vAddr = vItem.BindChl.HostChl.DevAddr;
                        #region 写参数
                        if(!(FMod.Host.NTXPort.WriteFloat(FReg_f_L + vAddr,G_AppGlobal.MVtoV(vItem.LimitL))))
                        {
                            AErr = "PutCmd,发生失败,1";
                            return Result;
                        }
                        if (!(FMod.Host.NTXPort.WriteFloat(FReg_f_H + vAddr, G_AppGlobal.MVtoV(vItem.LimitH))))
                        {
                            AErr = "PutCmd,发生失败,1";
                            return Result;
                        }

                        if (!(FMod.Host.NTXPort.WriteInteger(this.fReg_n_Enabled + vAddr, vItem.EnabledToInt)))
                        {
                            AErr = "PutCmd,发生失败,1";
                            return Result;
                        }

                        #endregion
                    }
                }
            }
            finally
            {
                FMod.Host.UnlockPort();
            }
            return true;

        }
    }



}
