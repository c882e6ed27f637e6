/*
 * A dialog that holds a single device's connection settings: either a LAN host or serial port
 * parameters, chosen by two radio buttons. The constructor fills the serial defaults and then
 * loads the stored values from the MC8K table. The test button and OK both validate the visible
 * panel and open, self-check and close a TNTXPort. OK then always rewrites the MC8K, MC8KChl and
 * MC8KIP tables in one transaction, even when the check failed, and closes the dialog. A
 * successful check also records the device version in FPropVer, which the save writes as
 * M_version.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;

using FenveDor;
using N6900.UIHost;
using N6900.APIInstrument;
using CSTX;

namespace N6900.Config
{
    public partial class FormConfigDev : CPub.TCustomDlgFormV2
    {
        /// <summary>
        /// Fixed at 7000 by the constructor; used for the LAN test and saved as both the MC8K
        /// LanPort and the MC8KIP port.
        /// </summary>
        private int FLanPort;
        /// <summary>
        /// Fixed at 160; passed to OpenCom and OpenLan and saved as SystemID.
        /// </summary>
        private int FSysID;
        /// <summary>
        /// Fixed at 0; it becomes the suffix of the channel NID and the MC8KChl Address.
        /// </summary>
        private int FDevAddr;
        /// <summary>
        /// Set only after a successful DoCheck. A save that no check has preceded writes M_version
        /// as 0.
        /// </summary>
        private double FPropVer;

        public FormConfigDev()
        {
            InitializeComponent();
            FLanPort = 7000;
            FSysID = 160;
            FDevAddr = 0;

            // The serial panel is moved onto the LAN panel's position so both share one spot.
            // rbTXMode1_CheckedChanged shows only one of them at a time.
            pnlCOM.Location = pnlLAN.Location;
            // Both radio buttons share one handler, so either change refreshes both panels'
            // visibility.
            this.rbTXMode1.CheckedChanged += this.rbTXMode1_CheckedChanged;
            this.rbTXMode2.CheckedChanged += this.rbTXMode1_CheckedChanged;
            // Starts in mode 0 (LAN) before the stored mode is applied by UpdateToCtrl.
            PutTXModeButton(0);

            btnIPScan.Click += this.btnIPScan_Click;
            btnCheckCOM.Click += this.btnComCheck_Click;
            // Must run before UpdateToCtrl(true). That call falls back to index 0 of cbbComName
            // and sets cbbComCheck.SelectedIndex, and both need the items added here.
            LoadComName();

            UpdateToCtrl(true);
            // While the host is connected, OK is disabled, so settings can be tested but not
            // saved.
            if (G_AppGlobal.AfxHostObj.Connected)
            {
                btnOK.Enabled = false;
            }
        }
        /// <summary>
        /// 加载串口名称
        /// </summary>
        private void LoadComName()
        {
            // Offers the fixed names COM1 through COM20 and defaults to COM1 at 115200. These
            // defaults stay if MC8K has no row.
            cbbComName.Properties.Items.Clear();
            for (int i = 1; i <= 20; i++)
            {
                cbbComName.Properties.Items.Add(string.Format("COM{0}", i));
            }
            cbbComName.SelectedIndex = 0;
            edtComBoudrate.Text = "115200";

            // The index of the chosen entry, not its text, is what OpenCom receives and what is
            // stored as ComCheck.
            cbbComCheck.Properties.Items.Clear();
            cbbComCheck.Properties.Items.Add(LangMRs.C_ComCheck0);
            cbbComCheck.Properties.Items.Add(LangMRs.C_ComCheck1);
            cbbComCheck.Properties.Items.Add(LangMRs.C_ComCheck2);
            cbbComCheck.SelectedIndex = 0;
        }

        #region 按钮事件
        /// <summary>
        /// 将修改后的值更新到控件
        /// </summary>
        /// <param name="AToCtrl">True:从资料表到控件;False:控件到资料表</param>
        private void UpdateToCtrl(bool AToCtrl)
        {
            if (AToCtrl)
            {
                // The transfer mode is kept in the application config as well as in the MC8K row
                // written below.
                PutTXModeButton(AfxAppConfig.GetTXMode()); 
            }
            else
            {
                AfxAppConfig.PutTXMode(GetTXModeButton());
            }

            string sSql;
            if (AToCtrl)
            {
                sSql = @"select * from MC8K";
                DataTable TabDev = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sSql);
                // Only the first MC8K row is read. With no rows, the controls keep the LoadComName
                // defaults.
                if (TabDev.Rows.Count > 0)
                {
                    FenveDor.DB.TField field = new FenveDor.DB.TField();
                    field.PutData(TabDev.Rows[0]);

                    edtLanIP.Text = field.DBAsString("LanHost");

                    cbbComName.Text = field.DBAsString("ComName");
                    // An empty stored name falls back to the first entry, COM1.
                    if (string.IsNullOrEmpty(cbbComName.Text))
                    {
                        cbbComName.SelectedIndex = 0;
                    }
                   
                    edtComBoudrate.Text = field.DBAsString("ComBoudrate");
                    if (string.IsNullOrEmpty(edtComBoudrate.Text))
                    {
                        edtComBoudrate.Text = "115200";
                    }
                    // The stored integer is applied directly as the list index.
                    cbbComCheck.SelectedIndex = field.DBAsInteger("ComCheck");
                }
            }
            else //ToUpdate
            {
                // Stays false unless every statement below completes. EndTrans then receives true
                // only for a full save, and false if an exception escapes, which still propagates.
                bool bTrans = false;
                G_DBMain.AfxdmDBMain.BeginTrans();
                try
                {
                    // All rows of the three device tables are deleted first, so only the one
                    // device entered here is kept.
                    sSql = "delete from MC8K";
                    G_DBMain.AfxdmDBMain.ExecSQL(sSql);

                    sSql = "delete from MC8KChl";
                    G_DBMain.AfxdmDBMain.ExecSQL(sSql);

                    sSql = "delete from MC8KIP";
                    G_DBMain.AfxdmDBMain.ExecSQL(sSql);

                    string sIP = GetEditLanIP();
                    // Example: host text "dev1" with FDevAddr 0 gives channel NID "dev1_0".
                    string sChlNID = string.Format("{0}_{1}", sIP, FDevAddr);
                    sSql = "select * from MC8K";
                    DataTable TabDev = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sSql);
                    DataRow NewRow = TabDev.NewRow();
                    // The trimmed host text serves both as the device NID and as LanHost. One
                    // channel is declared.
                    NewRow["NID"] = sIP; 
                    NewRow["TXMode"] = GetTXModeButton();
                    NewRow["LanHost"] = GetEditLanIP();
                    NewRow["LanPort"] = FLanPort;
                    NewRow["ComName"] = cbbComName.Text; 
                    NewRow["ComBoudrate"] = edtComBoudrate.Text; 
                    NewRow["ComCheck"] = cbbComCheck.SelectedIndex;
                    NewRow["SystemID"] = FSysID;
                    NewRow["ChlCount"] = 1; 
                    NewRow["M_version"] = FPropVer;
                    
                    TabDev.Rows.Add(NewRow);
                    G_DBMain.AfxdmDBMain.UpdateDataTable(TabDev, sSql);

                    sSql = "insert into MC8KChl(CardID,NID,Address)Values(" + TDmDB.QuotedStr(sIP) + "," + TDmDB.QuotedStr(sChlNID) + "," + Convert.ToInt32(FDevAddr).ToString() + ")";
                    G_DBMain.AfxdmDBMain.ExecSQL(sSql);

                    sSql = "insert into MC8KIP (LanHost,LanPort)Values(" + TDmDB.QuotedStr(GetEditLanIP()) + "," + FLanPort.ToString() + ")";
                    G_DBMain.AfxdmDBMain.ExecSQL(sSql);
                    
                    // MCConfigChl is not cleared. A row is only added when none exists for this
                    // channel NID, so an existing caption or enabled setting for the same host
                    // survives a save.
                    sSql = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(sChlNID);
                    DataTable TabChl = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(sSql);
                    if (TabChl.Rows.Count <= 0)
                    {
                        NewRow = TabChl.NewRow();
                        NewRow["ChlNID"] = sChlNID;
                        NewRow["Caption"] = "EL1";
                        NewRow["Enabled"] = 1;
                        
                        TabChl.Rows.Add(NewRow);
                        G_DBMain.AfxdmDBMain.UpdateDataTable(TabChl, sSql);
                    }

                    bTrans = true;
                }
                finally
                {
                    G_DBMain.AfxdmDBMain.EndTrans(bTrans);
                }
            }
        }
        /// <summary>
        /// 检查界面的输入项合理性
        /// </summary>
        /// <returns></returns>
        private bool CheckTJ()
        {
            bool Result = false;
            // Only the panel for the selected mode is validated. Hidden fields may hold anything.
            if (this.pnlLAN.Visible && string.IsNullOrEmpty(edtLanIP.Text.Trim()))
            {
                FenveDor.PublicSys.InfMsg(LangMRs.FormConfigDev_CheckTJ);
                return Result;
            }
            if (this.pnlCOM.Visible)
            {
                if (string.IsNullOrEmpty(cbbComName.Text.Trim()))
                {
                    FenveDor.PublicSys.InfMsg(LangMRs.FormConfigDev_CheckTJ2);
                    return Result;
                }
                // A non-numeric text maps to -99 and is rejected, as is any negative number. For
                // example, "abc" gives -99 and the message is shown, while "0" passes.
                if (FenveDor.PublicSys.StrToIntDef(edtComBoudrate.Text, -99) < 0)
                {
                    FenveDor.PublicSys.InfMsg(LangMRs.FormConfigDev_CheckTJ3);
                    return Result;
                }
                if (this.cbbComCheck.SelectedIndex < 0)
                {
                    FenveDor.PublicSys.InfMsg(LangMRs.FormConfigDev_CheckTJ4);
                    return Result;
                }
            }
            Result = true;
            return Result;
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
            {
                return;
            }

            string sHint;
            // A failed check only shows the hint. The settings are saved and the dialog closes
            // regardless.
            if (DoCheck(out sHint) <= 0)
            {
                PublicSys.InfMsg(sHint);
            }
            UpdateToCtrl(false);
            FIsUpdate = true;
            this.Close();
        }
        /// <summary>
        /// IP地址扫描
        /// </summary>
        private void btnIPScan_Click(object sender, EventArgs e)
        {
            string LocalhostIP = edtLanIP.Text;
            // The current text is handed over by reference, so the scan can replace it. The result
            // is written back to the field.
            TDevicesConfig.PutIPScan(ref LocalhostIP);
            edtLanIP.Text = LocalhostIP;
        }

        /// <summary>
        /// Runs the same validation and link check as OK, but saves nothing and reports success as
        /// well as failure.
        /// </summary>
        private void btnComCheck_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
            {
                return;
            }

            string sHint;
            if (DoCheck(out sHint) <= 0)
            {
                PublicSys.InfMsg(sHint);
            }
            else
            {
                PublicSys.InfMsg(LangMRs.C_TXSucc);
            }

        }
        /// <summary>
        /// 通讯检查
        /// </summary>
        /// <returns></returns>
        private int DoCheck(out string AHint)
        {
            // Returns 1 with an empty hint on success. It returns 0 with the failure text when
            // opening the port, the self-check or the version read step fails.
            AHint = "";

            int nResult = 0;
            int TXMode = GetTXModeButton();
            bool bRet = false;

            TNTXPort pt = new TNTXPort();
            try
            {
                // Mode 1 is serial; any other value uses the LAN host and the fixed port. The baud
                // text falls back to 9600 only if it is not a number.
                if (TXMode == 1)
                {
                    bRet = pt.OpenCom(this.cbbComName.Text, PublicSys.StrToIntDef(edtComBoudrate.Text, 9600), this.cbbComCheck.SelectedIndex, FSysID);
                }
                else
                {
                    bRet = pt.OpenLan(this.edtLanIP.Text, FLanPort, FSysID);
                }

                if (bRet)
                {
                    bRet = pt.CheckSelf();
                    if (bRet)
                    {
                        // The version is read and parsed only after the self-check passes.
                        FPropVer = CPub.TFuncDevicesConfig.ParseProgVer(pt.ReadDevVersion());
                    }
                }
                if (!bRet)
                {
                    AHint = LangMRs.C_TXFailed;//通讯失败
                    return nResult;
                }
                nResult = 1;
            }
            finally
            {
                // The port is released in every case, including when an exception is thrown.
                pt.Free(false);
            }
            return nResult;
        }

        #endregion

        #region 自定义属性函数

        private string GetEditLanIP()
        {
            return edtLanIP.Text.Trim();
        }
        #endregion

        #region 点选按钮事件
        private void PutTXModeButton(int AIndex)
        {
            // Values other than 0 and 1 leave both radio buttons unchanged.
            if (AIndex == 0)
            {
                this.rbTXMode1.Checked = true;
            }
            else if (AIndex == 1)
            {
                this.rbTXMode2.Checked = true;
            }
        }

        private int GetTXModeButton()
        {
            // Returns 1 only when rbTXMode2 is checked, otherwise 0, including when neither button
            // is checked.
            int nResult = 0;
            if (this.rbTXMode2.Checked)
            {
                nResult = 1;
            }
            else if (this.rbTXMode1.Checked)
            {
                nResult = 0;
            }
            return nResult;
        }
        #endregion
        private void rbTXMode1_CheckedChanged(object sender, EventArgs e)
        {
            // rbTXMode1 (mode 0) shows the LAN panel and rbTXMode2 (mode 1) shows the serial
            // panel.
            this.pnlLAN.Visible = this.rbTXMode1.Checked;
            this.pnlCOM.Visible = this.rbTXMode2.Checked;
        }

      }
}
