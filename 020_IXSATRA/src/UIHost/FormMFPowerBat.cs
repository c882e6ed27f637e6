/*
 * Edits and sends voltage, current and range settings for each channel. LoadRangeList reads the
 * range choices from one channel, rebuilds FItems with one entry per channel in ChlList from the
 * values saved in the XML file, and fills the grid. The three edit buttons change the focused row
 * through EditItem. CheckTJ validates every item, PutCmd writes one channel's item, and MgrData,
 * when not reading, saves the whole table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CPub;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenveDor;
using IXSATRA.Host;

namespace IXSATRA.UIHost
{
    /// <summary>
    /// 多通道上电参数 (ECR_23_284): each chosen channel gets its own voltage, current and range
    /// (TMFPowerPZItem), edited with FormEditMFPowerConfig and kept in MFPowerBat.xml beside the
    /// program; OK writes them to registers 12, 20 and 21 of each channel, as FormMFPower does for
    /// one set of values.
    /// </summary>
    internal class FormMFPowerBat : FormCustomMF
    {
        private const int FRegRange = 12;
        private const int FRegSetV_f = 20;
        private const int FRegSetA_f = 21;

        private TMFPowerPZItemList FItems;
        /// <summary>
        /// Holds the register value for each range; FRangeStrs holds the caption at the same index,
        /// and an item's ARangeIndex indexes both lists.
        /// </summary>
        private List<int> FRangeList;
        private TStringList FRangeStrs;

        private GridControl grdList;
        private GridView gtvList;
        private PanelControl pnlBtn;
        private SimpleButton btnSetV;
        private SimpleButton btnSetA;
        private SimpleButton btnRange;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private SimpleButton btnApply;

        public FormMFPowerBat()
        {
            InitializeComponent();
            FItems = new TMFPowerPZItemList();
            FRangeList = new List<int>();
            FRangeStrs = new TStringList();

            btnCancel.Click += btnCancel_Click;
            btnOK.Click += btnOK_Click;
            btnApply.Click += btnApply_Click;
            // The number passed tells EditItem which field the button edits.
            btnSetV.Click += (s, e) => EditItem(1);
            btnSetA.Click += (s, e) => EditItem(2);
            btnRange.Click += (s, e) => EditItem(3);
        }

        public static string ConfigFileName()
        {
            return PublicSys.afxGetAppPath() + "MFPowerBat.xml";
        }

        /// <summary>
        /// One item per chosen channel: the saved values for its NID, else zero.
        /// </summary>
        protected override void LoadRangeList(TChlPage AChl)
        {
            FRangeList.Clear();
            FRangeStrs.Clear();
            // The range choices come from the one channel passed in and are used for every item in
            // the table.
            AChl.HostChl.LoadDLRangeTwo(FRangeStrs, FRangeList, true);

            var vSaved = new TMFPowerPZItemList();
            vSaved.LoadFormXMLFile(ConfigFileName());
            FItems.Clear();
            foreach (TChlPage vChl in ChlList)
            {
                var vItem = new TMFPowerPZItem();
                // Saved values are matched by NID. NID and BindChl are set after Assign so they
                // refer to the current channel, and a channel with no saved entry keeps a fresh
                // item's defaults.
                var vOld = vSaved.FindItem(vChl.DevID.NID);
                if (vOld != null)
                {
                    vItem.Assign(vOld);
                }
                vItem.NID = vChl.DevID.NID;
                vItem.BindChl = vChl;
                FItems.Add(vItem);
            }
            RefrashList();
        }

        public TMFPowerPZItemList Items
        {
            get { return FItems; }
        }

        private void RefrashList()
        {
            var vTable = new DataTable();
            vTable.Columns.Add("Caption", typeof(string));
            vTable.Columns.Add("SetV", typeof(string));
            vTable.Columns.Add("SetA", typeof(string));
            vTable.Columns.Add("Range", typeof(string));
            foreach (var vItem in FItems)
            {
                // An index outside the range list shows an empty cell, for example ARangeIndex -1,
                // or 3 when there are three ranges.
                string vRange = (vItem.ARangeIndex >= 0 && vItem.ARangeIndex < FRangeStrs.Count) ? FRangeStrs[vItem.ARangeIndex] : "";
                vTable.Rows.Add(vItem.DTCaption(), vItem.SetV.ToString(), vItem.SetA.ToString(), vRange);
            }
            // The grid is bound to a new table on every refresh, so the focused row is saved first
            // and restored when it still fits the item count.
            int vFocused = gtvList.FocusedRowHandle;
            grdList.DataSource = vTable;
            if (vFocused >= 0 && vFocused < FItems.Count) gtvList.FocusedRowHandle = vFocused;
        }

        /// <summary>
        /// AID 1 voltage, 2 current, 3 range (a pick list), as FormEditMFPowerConfig.PutEditLX
        /// takes them.
        /// </summary>
        private void EditItem(int AID)
        {
            int vIndex = gtvList.FocusedRowHandle;
            if (vIndex < 0 || vIndex >= FItems.Count) return;
            var vItem = FItems[vIndex];
            var vFrm = new FormEditMFPowerConfig();
            string vCaption = AID == 1 ? btnSetV.Text + G_AppGlobal.GetDWV(true) : AID == 2 ? btnSetA.Text + G_AppGlobal.GetDWA(true) : btnRange.Text;
            vFrm.PutEditLX(AID, vCaption);
            if (AID == 3)
            {
                vFrm.LoadRange(new List<string>(FRangeStrs));
            }
            vFrm.ShowDialog();
            // Closing the editor without confirming leaves the item unchanged.
            if (!vFrm.IsUpdate) return;
            object vValue = vFrm.GetEdtValue();
            if (AID == 1) vItem.SetV = Convert.ToDouble(vValue);
            else if (AID == 2) vItem.SetA = Convert.ToDouble(vValue);
            else vItem.ARangeIndex = Convert.ToInt32(vValue);
            RefrashList();
        }

        protected override bool CheckTJ()
        {
            foreach (var vItem in FItems)
            {
                // Rejects the first item that has a negative voltage or current or a range index
                // outside FRangeList; with three ranges only indexes 0 to 2 pass.
                if (vItem.SetV < 0 || vItem.SetA < 0 || vItem.ARangeIndex < 0 || vItem.ARangeIndex >= FRangeList.Count)
                {
                    PublicSys.InfMsg(vItem.DTCaption() + "," + TAppPublic.C_Error);
                    return false;
                }
            }
            return true;
        }

        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            // A channel with no item returns false and leaves AErrStr as it was.
            var vItem = FItems.FindItem(AChl.DevID.NID);
            if (vItem == null) return false;
            bool Result;
            string vErrStr;
            // The port stays locked across all three writes, and the finally block releases it
            // even if a write throws.
            AChl.HostChl.LockPort();
            try
            {
                // && stops at the first failed write. The range is written before voltage and
                // current, later registers are skipped after a failure, and AErrStr gets the error
                // text from the last write attempted.
                Result = AChl.HostChl.WriteInt(FRegRange, FRangeList[vItem.ARangeIndex], out vErrStr)
                    && AChl.HostChl.WriteFloat(FRegSetV_f, vItem.SetV, out vErrStr)
                    && AChl.HostChl.WriteFloat(FRegSetA_f, vItem.SetA, out vErrStr);
                AErrStr = vErrStr;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return Result;
        }

        /// <summary>
        /// After each channel is written the whole table is kept, so the next opening shows it.
        /// </summary>
        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            // Only the write pass saves, and the file holds every item, not just the one for AChl.
            if (!ARead)
            {
                FItems.SaveToXMLFile(ConfigFileName());
            }
        }

        private void InitializeComponent()
        {
            this.grdList = new GridControl();
            this.gtvList = new GridView();
            this.pnlBtn = new PanelControl();
            this.btnSetV = new SimpleButton();
            this.btnSetA = new SimpleButton();
            this.btnRange = new SimpleButton();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.btnApply = new SimpleButton();
            this.SuspendLayout();
            this.grdList.MainView = this.gtvList;
            this.gtvList.GridControl = this.grdList;
            this.grdList.Dock = DockStyle.Fill;
            this.grdList.Name = "grdList";
            string[] vFields = { "Caption", "SetV", "SetA", "Range" };
            string[] vCaptions = { "通道", "电压", "电流", "档位" };
            for (int i = 0; i < vFields.Length; i++)
            {
                this.gtvList.Columns.Add(new GridColumn() { FieldName = vFields[i], Caption = vCaptions[i], Visible = true, VisibleIndex = i });
            }
            this.pnlBtn.Dock = DockStyle.Bottom;
            this.pnlBtn.Height = 44;
            this.pnlBtn.Name = "pnlBtn";
            SimpleButton[] vBtns = { btnSetV, btnSetA, btnRange, btnOK, btnCancel, btnApply };
            string[] vTexts = { "电压", "电流", "档位", "确定", "取消", "应用" };
            for (int i = 0; i < vBtns.Length; i++)
            {
                vBtns[i].Text = vTexts[i];
                vBtns[i].Size = new Size(70, 27);
                vBtns[i].Location = new Point(8 + i * 76, 8);
                this.pnlBtn.Controls.Add(vBtns[i]);
            }
            this.Controls.Add(this.grdList);
            this.Controls.Add(this.pnlBtn);
            this.ClientSize = new Size(480, 400);
            this.Name = "FormMFPowerBat";
            this.Text = "Power";
            this.ResumeLayout(false);
        }
    }
}
