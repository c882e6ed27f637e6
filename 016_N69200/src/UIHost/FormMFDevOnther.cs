/*
 * Shows a set of device register values for the chosen channels and writes single registers back
 * when their set buttons are pressed. PutChl fills FChlList and reads every value from the first
 * channel into the editors. The set buttons all go to btnPutPZ1_Click, which picks the register
 * address from the sender and passes it to an integer, float or range helper. That helper writes
 * the value to every channel in turn and stops at the first failure. Master/slave settings and the
 * reset command have their own handlers. A combo's SelectedIndex is read and written as the raw
 * register value, so the order of its items must match the device's encoding.
 */
using SymeRel;
using N69200.APIInstrument;
using N69200.Host;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Security.Policy;
using System.Text;
using System.Windows.Forms;

using static N69200.APIInstrument.NAPIConst;
using CPub;
using FenveDor;
using N69200.UIHost.MF;

namespace N69200.UIHost
{
    internal partial class FormMFDevOnther : TCustomDlgFormV2, IFormProp
    {
        /// <summary>
        /// Fills the fixed option lists and hooks every set button except btnMaster to the shared
        /// btnPutPZ1_Click. The order of items matters: item N stands for register value N.
        /// </summary>
        public FormMFDevOnther()
        {
            InitializeComponent();
            // Created before anything else because PutChl and every write handler iterate it;
            // until PutChl adds channels, the handlers loop zero times.
            FChlList = new TChlPageList();
            base.PutLabelHint();

            //设定选择
            cbbDYCSFS.Properties.Items.Clear();
            // Register 16 uses 0 for Local and 1 for Remote, so a read value of 1 selects
            // "Remote".
            cbbDYCSFS.Properties.Items.Add("Local");
            cbbDYCSFS.Properties.Items.Add("Remote");
            btnDYCSFS.Click += new EventHandler(btnPutPZ1_Click);

            cbbExtProgram.Properties.Items.Clear();
            cbbExtProgram.Properties.Items.Add("OFF");
            cbbExtProgram.Properties.Items.Add("ON");
            btnExtProgram.Click += new EventHandler(btnPutPZ1_Click);

            cbbExtControl.Properties.Items.Clear();
            cbbExtControl.Properties.Items.Add("OFF");
            // Register 131 has three states, so a read of 2 selects "Hold".
            cbbExtControl.Properties.Items.Add("Toggle");
            cbbExtControl.Properties.Items.Add("Hold");
            btnExtControl.Click += new EventHandler(btnPutPZ1_Click);

            cbbOnLoad.Properties.Items.Clear();
            cbbOnLoad.Properties.Items.Add("OFF");
            cbbOnLoad.Properties.Items.Add("ON");
            btnOnLoad.Click += new EventHandler(btnPutPZ1_Click);

            cbbWorkMode.Properties.Items.Clear();
            cbbWorkMode.Properties.Items.Add("OFF");
            cbbWorkMode.Properties.Items.Add("ON");
            btnWorkMode.Click += new EventHandler(btnPutPZ1_Click);

            cbbLostSave.Properties.Items.Clear();
            cbbLostSave.Properties.Items.Add("OFF");
            cbbLostSave.Properties.Items.Add("ON");
            btnLostSave.Click += new EventHandler(btnPutPZ1_Click);

            // Register 386 is a float edited as text, so it has no item list; its value is checked
            // by InRangePLC before writing.
            btnReg386.Click += new EventHandler(btnPutPZ1_Click);

            cbbReg387.Properties.Items.Clear();
            cbbReg387.Properties.Items.Add("OFF");
            cbbReg387.Properties.Items.Add("ON");
            btnReg387.Click += new EventHandler(btnPutPZ1_Click);

            //档位选择
            var vrg = new TStringList();
            // Both range combos get the same list. The chosen text is turned back into a register
            // integer by PutCmdListRange, so these strings must be ones GetRangeFormStrB accepts.
            FrameCustomMF.LoadRangeStrList(vrg);

            cbbReg187.Properties.Items.Clear();
            for (int i = 0; i < vrg.Count; i++)
            {
                cbbReg187.Properties.Items.Add(vrg[i]);
            }

            btnReg187.Click += new EventHandler(btnPutPZ1_Click);


            cbbReg317.Properties.Items.Clear();
            for (int i = 0; i < vrg.Count; i++)
            {
                cbbReg317.Properties.Items.Add(vrg[i]);
            }

            btnReg317.Click += new EventHandler(btnPutPZ1_Click);

            //Master/Ster
            FVisibleMasterSlave = true;
            grpMasterSlave.Visible = FVisibleMasterSlave;
            if (GetVisibleMasterSlave())
            {
                cbbMasteMode.Properties.Items.Clear();
                cbbMasteMode.Properties.Items.Add("Master");
                cbbMasteMode.Properties.Items.Add("Slave"); //主从模式 1-从机，0-主机
                btnMaster.Click += new EventHandler(btnMaster_Click); //主从模式设置
            }

        }

        private bool FVisibleMasterSlave;

        private bool GetVisibleMasterSlave()
        {
            return FVisibleMasterSlave;
        }

        /// <summary>
        /// Replaces the caption. PutChl appends the device ID to the existing caption, so this must
        /// be called first or it overwrites that suffix.
        /// </summary>
        public void PutMF(TDevPropFunc AMF)
        {
            Text = NAPIConst.GetDevPropLongStr(AMF);
        }
        TChlPageList FChlList;
        /// <summary>
        /// AList takes priority when both arguments are given, because its branch clears the list
        /// again. When both are null the previous list is kept. An empty AList leaves no channels,
        /// and then nothing is read.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            if (AChl != null)
            {
                FChlList.Clear();
                FChlList.Add(AChl);
            }

            if (AList != null)
            {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }

            if (FChlList.Count == 1)
            {
                // The device ID is added only for a single channel; with several channels the
                // caption stays generic.
                this.Text = this.Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            }

            if (FChlList.Count > 0)
            {
                MgrData(true, FChlList[0]);
                // The values shown come from the first channel only, while the write helpers send
                // to all channels in the list.
                ReadValueRange(FChlList[0]);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //读取电源管理中可编程运行值
        private void ReadValueRange(TChlPage AChl)
        {
            int vv;
            // Each integer register value is used directly as the combo index, so 0 selects the
            // first item.
            AChl.HostChl.ReadInt(16, out vv);
            cbbDYCSFS.SelectedIndex = vv;

            AChl.HostChl.ReadInt(18, out vv);
            cbbExtProgram.SelectedIndex = vv;

            AChl.HostChl.ReadInt(131, out vv);
            cbbExtControl.SelectedIndex = vv;

            AChl.HostChl.ReadInt(158, out vv);
            cbbOnLoad.SelectedIndex = vv;

            AChl.HostChl.ReadInt(295, out vv);
            cbbWorkMode.SelectedIndex = vv;

            AChl.HostChl.ReadInt(157, out vv);
            cbbLostSave.SelectedIndex = vv;

            double vd;
            AChl.HostChl.ReadFloat(386, out vd);
            TAppDevExpress.PutEditValue(vd, edtReg386);

            AChl.HostChl.ReadInt(387, out vv);
            cbbReg387.SelectedIndex = vv;

            AChl.HostChl.ReadInt(187, out vv);
            // Registers 187 and 317 hold an encoded range. It is decoded with IntToDevCCRange and
            // shown as the matching list text.
            var vrg = IntToDevCCRange(vv);
            cbbReg187.Text = FrameCustomMF.GetTextFromRange(vrg);

            AChl.HostChl.ReadInt(317, out vv);
            vrg = IntToDevCCRange(vv);
            cbbReg317.Text = FrameCustomMF.GetTextFromRange(vrg);

            if (GetVisibleMasterSlave())
            {
                // Register 230 holds the master/slave mode index and 231 holds the numeric ID.
                AChl.HostChl.ReadInt(230, out vv);
                cbbMasteMode.SelectedIndex = vv;

                AChl.HostChl.ReadInt(231, out vv);
                TAppDevExpress.PutEditValue(vv, edtMasterSlaveID);
            }

        }

        private void MgrData(bool ARead, TChlPage AChl)
        {
        }

        /// <summary>
        /// Writes one integer to the same address on each channel in list order, holding that
        /// channel's port lock. On the first failed write it reports the label's hint with the
        /// device message and stops, so channels earlier in the list keep the new value.
        /// </summary>
        private void PutCmdListInt(int ARegAddr, int AValue, DevExpress.XtraEditors.LabelControl Albl)
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                var vChl = FChlList[i];

                vChl.HostChl.LockPort();
                try
                {
                    string vss = "";
                    if (vChl.HostChl.WriteInt(ARegAddr, AValue, out vss) == false)
                    {
                        _ChkRet(GetLabelHint(Albl), vss);
                        // The finally block still releases the port lock before the loop exits.
                        break;
                    }
                }
                finally
                {
                    vChl.HostChl.UnlockPort();
                }
            }

        }

        /// <summary>
        /// Same flow as PutCmdListInt, but for a float register.
        /// </summary>
        private void PutCmdListFloat(int ARegAddr, double AValue, DevExpress.XtraEditors.LabelControl Albl)
        {
            for (int i = 0; i < FChlList.Count; i++)
            {
                var vChl = FChlList[i];

                vChl.HostChl.LockPort();
                try
                {
                    string vss = "";
                    if (vChl.HostChl.WriteFloat(ARegAddr, AValue, out vss) == false)
                    {
                        _ChkRet(GetLabelHint(Albl), vss);
                        break;
                    }
                }
                finally
                {
                    vChl.HostChl.UnlockPort();
                }
            }
        }

        private void PutCmdListRange(int ARegAddr, string AValue, DevExpress.XtraEditors.LabelControl Albl)
        {
            // The text is converted only once, before the loop: text to range with
            // GetRangeFormStrB, then range to integer with DevCCRangeToInt. Every channel receives
            // the same integer.
            int vv = (int)DevCCRangeToInt(FrameCustomMF.GetRangeFormStrB(AValue));
            for (int i = 0; i < FChlList.Count; i++)
            {
                var vChl = FChlList[i];

                vChl.HostChl.LockPort();
                try
                {
                    string vss = "";
                    if (vChl.HostChl.WriteInt(ARegAddr, vv, out vss) == false)
                    {
                        _ChkRet(GetLabelHint(Albl), vss);
                        break;
                    }
                }
                finally
                {
                    vChl.HostChl.UnlockPort();
                }
            }
        }

        /// <summary>
        /// Builds the message as title, a comma and the error text. The device description is added
        /// on a new line only when it is non-empty.
        /// </summary>
        private void _ChkRet(string ATitle, string ADesc = "")
        {
            string vs = ATitle + "," + TAppPublic.C_Error;
            if (!string.IsNullOrEmpty(ADesc))
                vs += PubTypes.NewLines + ADesc;

            PublicSys.InfMsg(vs);
        }

        /// <summary>
        /// Chooses the register from the button that was clicked: 16, 18, 131, 158, 295, 157 and
        /// 387 take the combo index, 386 a float, and 187/317 a range. Each branch returns after
        /// its one write.
        /// </summary>
        private void btnPutPZ1_Click(object sender, EventArgs e)
        {
            //PZ1一级配置设置
            if (sender == this.btnDYCSFS)
            {
                PutCmdListInt(16, cbbDYCSFS.SelectedIndex, lblDYCSFS);
                return;
            }

            if (sender == this.btnExtProgram)
            {
                PutCmdListInt(18, cbbExtProgram.SelectedIndex, lblExtProgram);
                return;
            }

            if (sender == this.btnExtControl)
            {
                PutCmdListInt(131, cbbExtControl.SelectedIndex, lblExtControl);
                return;
            }

            if (sender == this.btnOnLoad)
            {
                PutCmdListInt(158, cbbOnLoad.SelectedIndex, lblOnLoad);
                return;
            }

            if (sender == this.btnWorkMode)
            {
                PutCmdListInt(295, cbbWorkMode.SelectedIndex, lblWorkMode);
                return;
            }

            if (sender == this.btnLostSave)
            {
                PutCmdListInt(157, cbbLostSave.SelectedIndex, lblLostSave);
                return;
            }

            if (sender == this.btnReg386)
            {
                string vs;
                // A non-numeric entry gives -99, which is outside 0.1 to 10, so it is rejected
                // here with a hint message and nothing is written.
                double vd = TAppDevExpress.GetEdtValue(edtReg386, -99);
                if (!InRangePLC(vd, out vs))
                {
                    string vss = G_AppGlobal.FmtLblHintB(GetLabelHint(lblReg386), vs);
                    _ChkRet(vss);

                    return;
                }
                PutCmdListFloat(386, FenveDor.PublicSys.StrToFloatDef(edtReg386.Text, 1), lblReg386);
                return;
            }

            if (sender == this.btnReg387)
            {
                PutCmdListInt(387, cbbReg387.SelectedIndex, lblReg387);
                return;
            }

            if (sender == this.btnReg187)
            {
                // A range must be picked from the list. With no selection, only the label's error
                // is shown and nothing is written.
                if (cbbReg187.SelectedIndex < 0)
                {
                    _ChkRet(GetLabelHint(lblReg187));
                    return;
                }

                PutCmdListRange(187, cbbReg187.Text, lblReg187);
                return;
            }

            if (sender == this.btnReg317)
            {
                if (cbbReg317.SelectedIndex < 0)
                {
                    _ChkRet(GetLabelHint(lblReg317));
                    return;
                }

                PutCmdListRange(317, cbbReg317.Text, lblReg317);
                return;
            }
        }

        /// <summary>
        /// The ID must be 0 to 100 inclusive, and non-numeric text becomes -99, which fails. For
        /// each channel it writes the mode to 230 and then the ID to 231, without port locking, and
        /// returns at the first failure. Only full success shows the reset hint.
        /// </summary>
        private void btnMaster_Click(object sender, EventArgs e)
        {
            if (!GetVisibleMasterSlave())
                return;

            int vv = PublicSys.StrToIntDef(edtMasterSlaveID.Text, -99);
            if (!(vv >= 0 && vv <= 100))
            {
                PublicSys.InfMsg(GetLabelHint(lblMasterSlaveID) + PubTypes.NewLines + TAppPublic.C_Error);
                return;
            }

            for (int i = 0; i < FChlList.Count; i++)
            {
                var vChl = FChlList[i];
                if (vChl.HostChl.WriteInt(230, cbbMasteMode.SelectedIndex) == false)
                {
                    _ChkRet(GetLabelHint(lblMasterMode));
                    return;
                }

                if (vChl.HostChl.WriteInt(231, vv) == false)
                {
                    _ChkRet(GetLabelHint(lblMasterSlaveID));
                    return;
                }
            }

            PublicSys.InfMsg(LangMRs.C_Hint_Reset);
        }


        /// <summary>
        /// After confirmation, writes 1 to register 73 on each channel with WriteIntLock. It stops
        /// at the first failure with an error message. On success it shows two hints and closes the
        /// dialog.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (!PublicSys.ConfirmMsg(LangMRs.btnReset_Click))
                return;

            for (int i = 0; i < FChlList.Count; i++)
            {
                var vChl = FChlList[i];

                if (!vChl.HostChl.WriteIntLock(73, 1))
                {
                    PublicSys.InfMsg(LangMRs.C_Hint_OPFailed);
                    return;
                }

            }

            StringBuilder VBuilder = new StringBuilder();
            VBuilder.AppendLine(LangMRs.btnReset_Click_Hint1);
            VBuilder.AppendLine(LangMRs.btnReset_Click_Hint2);
            PublicSys.InfMsg(VBuilder.ToString());

            this.Close();
        }

        /// <summary>
        /// 检查输入是否在范围内
        /// </summary>
        /// <param name="AValue"></param>
        /// <param name="AErr"></param>
        /// <returns></returns>
        public bool InRangePLC(double AValue, out string AErr)
        {
            AErr = "";
            double vrl, vrh;
            // Register 386 must fall between these bounds; for example, 0.05 or 12 is rejected and
            // AErr gets the message from G_AppGlobal.InRange.
            vrl = 0.1;
            vrh = 10;
            return G_AppGlobal.InRange(AValue, vrl, vrh, ref AErr);
        }
    }
}
