/*
 * Dialog that edits two groups of device protection settings for one or more channels: OCP, OVP
 * and OPP with an integer LOnTime, and VON and VOFF with a mode selector that is kept hidden. The
 * register numbers fixed in InitPZ1 and InitPZ2 serve both as keys into each channel's INI store
 * and as device register addresses. PutChl fills the edits from the first channel's INI store and
 * then overwrites them with any values its device returns. Each Put button checks its group,
 * writes it to every listed channel under a locked port, and saves the edits to that channel's INI
 * store only after the device writes succeed.
 */
namespace N61100.UIHost
{
    using CPub;
    using CPubN611.APIInstrument;
    using DevExpress.XtraEditors;
    using FenveDor;
    using N61100.Host;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal class FormMFDevProtectV2 : TCustomDlgFormV2, IFormProp
    {
        /// <summary>
        /// Channels the dialog acts on. Reads and range checks use only element 0, while both Put
        /// buttons write to every element.
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>
        /// Register numbers set in InitPZ1 and InitPZ2. Each one is used as an INI key and as a
        /// device register address, so changing one changes both.
        /// </summary>
        private int FRegSet_f_OCP;
        private int FRegSet_f_OVP;
        private int FRegSet_f_OPP;
        private int FRegLOnTime_n;
        private int FRegMode;
        private int FRegVOn;
        private int FRegVOff;
        /// <summary>
        /// Designer container, released in Dispose.
        /// </summary>
        private IContainer components;
        private SimpleButton btnCancel;
        private PanelControl pnlWork;
        private GroupControl grpPZ2;
        private SimpleButton btnPutPZ2;
        private LabelControl lblSetMode;
        private ComboBoxEdit cbbSetMode;
        private TextEdit edtSetVOff;
        private LabelControl lblSetVOff;
        private TextEdit edtSetVOn;
        private LabelControl lblSetVOn;
        private GroupControl grpPZ1;
        private TextEdit edtLOnTime;
        private LabelControl lblLOnTime;
        private SimpleButton btnPutPZ1;
        private LabelControl lblOVP;
        private TextEdit edtOVP;
        private TextEdit edtOPP;
        private LabelControl lblOPP;
        private TextEdit edtOCP;
        private LabelControl lblOCP;

        public FormMFDevProtectV2()
        {
            // Controls must exist before PutLabelHint and the Init methods touch their text and
            // items.
            this.InitializeComponent();
            base.PutLabelHint();
            this.FChlList = new TChlPageList();
            
            // 隐藏控制模式相关控件
            this.cbbSetMode.Visible = false;
            // The mode row is hidden, so ReadRangePZ2 and PutCmdPZ2 skip the device mode register.
            // MgrDataPZ2 still reads and saves the combo index.
            this.lblSetMode.Visible = false;

            // Both Init methods must run before PutChl, because they set the register numbers it
            // reads with.
            this.InitPZ1();
            this.InitPZ2();

            // 绑定按钮事件
            this.btnPutPZ1.Click += new EventHandler(this.btnPutPZ1_Click);
            this.btnPutPZ2.Click += new EventHandler(this.btnPutPZ2_Click);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Sets the caption from the function kind. PutChl may append a device caption, so this
        /// call has to come first.
        /// </summary>
        public void PutMF(TDevPropFunc AMF)
        {
            this.Text = NAPIConst.GetDevPropLongStr(AMF);
        }

        /// <summary>
        /// If both arguments are given, AList replaces AChl. If both are null, the list keeps its
        /// earlier content, which is empty on the first call.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            if (AChl != null)
            {
                this.FChlList.Clear();
                this.FChlList.Add(AChl);
            }
            if (AList != null)
            {
                this.FChlList.Clear();
                this.FChlList.AddRange(AList);
            }

            // The device caption is appended only when exactly one channel is targeted.
            if (this.FChlList.Count == 1)
            {
                this.Text = this.Text + "[" + this.FChlList[0].DevID.GetCaption() + "]";
            }
            // INI values load first so they remain as fallbacks wherever a device read fails.
            if (this.FChlList.Count > 0)
            {
                // 读取保存的保护数据 (OCP/OVP/OPP, LOnTime)
                this.MgrDataPZ1(true, this.FChlList[0]);
                // 从模块回读保护设定值
                this.ReadRangePZ1(this.FChlList[0]);

                // 读取保存的电压模式数据 (MODE/VON/VOFF)
                this.MgrDataPZ2(true, this.FChlList[0]);
                // 从模块回读电压设定值
                this.ReadRangePZ2(this.FChlList[0]);
            }
        }

        // --- PZ1: 保护设置 (OCP, OVP, OPP, LOnTime) ---

        private void InitPZ1()
        {
            // Each label gets a unit suffix from G_AppGlobal, and that text is also what
            // GetLabelHint shows in error messages.
            this.lblOCP.Text = this.lblOCP.Text + G_AppGlobal.GetDWA(true);
            this.lblOVP.Text = this.lblOVP.Text + G_AppGlobal.GetDWV(true);
            this.lblOPP.Text = this.lblOPP.Text + G_AppGlobal.GetDWP(true);
            this.lblLOnTime.Text = this.lblLOnTime.Text + G_AppGlobal.GetDWTs(true);

            this.FRegSet_f_OCP = 0x98;
            this.FRegSet_f_OVP = 0x97;
            this.FRegSet_f_OPP = 150;
            this.FRegLOnTime_n = 0x1d2;
        }

        /// <summary>
        /// ARead true copies INI text into the edits, with "0" as the default. False stores the
        /// edit text as typed, in the unit shown on screen.
        /// </summary>
        private void MgrDataPZ1(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                this.edtOCP.Text = AChl.INIMgr.ReadRegValue(this.FRegSet_f_OCP, "0");
                this.edtOVP.Text = AChl.INIMgr.ReadRegValue(this.FRegSet_f_OVP, "0");
                this.edtOPP.Text = AChl.INIMgr.ReadRegValue(this.FRegSet_f_OPP, "0");
                this.edtLOnTime.Text = AChl.INIMgr.ReadRegValue(this.FRegLOnTime_n, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(this.FRegSet_f_OCP, this.edtOCP.Text);
                AChl.INIMgr.WriteRegValue(this.FRegSet_f_OVP, this.edtOVP.Text);
                AChl.INIMgr.WriteRegValue(this.FRegSet_f_OPP, this.edtOPP.Text);
                AChl.INIMgr.WriteRegValue(this.FRegLOnTime_n, this.edtLOnTime.Text);
            }
        }

        /// <summary>
        /// Holds the port lock for all four reads so they form one exchange. The finally block
        /// releases it even if a read throws.
        /// </summary>
        private void ReadRangePZ1(TChlPage AChl)
        {
            AChl.HostChl.LockPort();
            try
            {
                double dValue;
                if (AChl.HostChl.ReadFloat(this.FRegSet_f_OCP, out dValue))
                {
                    // The OCP register value passes through ATomA before display, and PutCmdPZ1
                    // applies mAToA before writing, so the two conversions must stay paired.
                    dValue = G_AppGlobal.ATomA(dValue);
                    TAppDevExpress.PutEditValue(dValue, this.edtOCP, 2);
                }
                
                if (AChl.HostChl.ReadFloat(this.FRegSet_f_OVP, out dValue))
                    TAppDevExpress.PutEditValue(dValue, this.edtOVP, 2);

                if (AChl.HostChl.ReadFloat(this.FRegSet_f_OPP, out dValue))
                    TAppDevExpress.PutEditValue(dValue, this.edtOPP, 2);

                // The integer LOnTime is shown with the -1 precision argument, whereas the float
                // values use 2.
                if (AChl.HostChl.ReadInt(this.FRegLOnTime_n, out int n))
                    TAppDevExpress.PutEditValue((double)n, this.edtLOnTime, -1);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// An empty or non-numeric edit parses to the -99 default, which fails the "&lt; 0" test. A
        /// blank OCP is therefore reported just like a negative one. The IgoreCheckTJ setting skips
        /// every check.
        /// </summary>
        private bool CheckTJPZ1()
        {
            if (G_AppGlobal.IgoreCheckTJ) return true;

            if (TAppDevExpress.GetEdtValue(this.edtOCP, -99d) < 0)
            {
                PublicSys.InfMsg(base.GetLabelHint(this.lblOCP) + "," + TAppPublic.C_Error);
                return false;
            }
            if (TAppDevExpress.GetEdtValue(this.edtOVP, -99d) < 0)
            {
                PublicSys.InfMsg(base.GetLabelHint(this.lblOVP) + "," + TAppPublic.C_Error);
                return false;
            }
            if (TAppDevExpress.GetEdtValue(this.edtOPP, -99d) < 0)
            {
                PublicSys.InfMsg(base.GetLabelHint(this.lblOPP) + "," + TAppPublic.C_Error);
                return false;
            }
            
            double n = TAppDevExpress.GetEdtValue(this.edtLOnTime, -99d);
            // LOnTime is checked against the range table of the first channel's device only, even
            // though the value is written to every channel. The err text explains the rejection.
            if (!this.FChlList[0].HostChl.RangeConfig.InRangeRegAddr(this.FRegLOnTime_n, n, out string err))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(base.GetLabelHint(this.lblLOnTime), err));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes OCP, OVP, OPP and LOnTime in that order and stops at the first failure. Writes
        /// that already succeeded on the device are not undone. AErrStr holds the failing field's
        /// label plus the device error.
        /// </summary>
        private bool PutCmdPZ1(TChlPage AChl, out string AErrStr)
        {
            bool res = false; AErrStr = "";
            // The unit caption passed only with the OCP write.
            string iuc = PubTypes.ReplaceDWCaption("[A]", "");
            AChl.HostChl.LockPort();
            try
            {
                // OCP
                double val = TAppDevExpress.GetEdtValue(this.edtOCP, -99d);
                // If the check was bypassed and the edit does not parse, the -99 default is what
                // gets converted and sent here.
                val = G_AppGlobal.mAToA(val);
                res = AChl.HostChl.WriteFloat(this.FRegSet_f_OCP, val, out string err, iuc);
                if (!res) { AErrStr = base.GetLabelHint(this.lblOCP) + PubTypes.NewLines + err; return res; }

                // OVP
                res = AChl.HostChl.WriteFloat(this.FRegSet_f_OVP, TAppDevExpress.GetEdtValue(this.edtOVP, -99d), out err, "");
                if (!res) { AErrStr = base.GetLabelHint(this.lblOVP) + PubTypes.NewLines + err; return res; }

                // OPP
                res = AChl.HostChl.WriteFloat(this.FRegSet_f_OPP, TAppDevExpress.GetEdtValue(this.edtOPP, -99d), out err, "");
                if (!res) { AErrStr = base.GetLabelHint(this.lblOPP) + PubTypes.NewLines + err; return res; }

                // LOnTime (Int)
                res = AChl.HostChl.WriteInt(this.FRegLOnTime_n, TAppDevExpress.GetEdtValueInt(this.edtLOnTime, -99), out err);
                if (!res) { AErrStr = base.GetLabelHint(this.lblLOnTime) + PubTypes.NewLines + err; return res; }
                
                res = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return res;
        }

        /// <summary>
        /// Channels are written one after another. If channel i fails, channels 0 to i-1 are
        /// already written and saved to INI, the loop returns without setting FIsUpdate, and the
        /// finally block still calls EndCmd.
        /// </summary>
        private void btnPutPZ1_Click(object sender, EventArgs e)
        {
            if (this.CheckTJPZ1())
            {
                G_AppGlobal.AfxHostObj.BeginCmd();
                try
                {
                    for (int i = 0; i < this.FChlList.Count; i++)
                    {
                        TChlPage AChl = this.FChlList[i];
                        if (!this.PutCmdPZ1(AChl, out string err))
                        {
                            PublicSys.InfMsg(AChl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + err);
                            return;
                        }
                        // INI is saved only after every device write for this channel has
                        // succeeded.
                        this.MgrDataPZ1(false, AChl);
                    }
                }
                finally
                {
                    G_AppGlobal.AfxHostObj.EndCmd();
                }
                // Reached only when every channel succeeds.
                base.FIsUpdate = true;
            }
        }

        // --- PZ2: 电压设置 (MODE, VON, VOFF) ---

        private void InitPZ2()
        {
            // Puts a volt unit into the label captions through PutReplaceDWCaption.
            this.lblSetVOn.Text = PubTypes.PutReplaceDWCaption(lblSetVOn.Text, "([V])");
            this.lblSetVOff.Text = PubTypes.PutReplaceDWCaption(lblSetVOff.Text, "([V])");

            // These register numbers are also INI keys for this group.
            this.FRegMode = 7;
            this.FRegVOn = 8;
            this.FRegVOff = 9;

            // The item order defines the mode value: OFF = 0, Latch = 1, Unlatch = 2. The
            // SelectedIndex is both written to the device and saved in INI.
            this.cbbSetMode.Properties.Items.Clear();
            this.cbbSetMode.Properties.Items.Add("OFF");
            this.cbbSetMode.Properties.Items.Add("Latch");
            this.cbbSetMode.Properties.Items.Add("Unlatch");
            this.cbbSetMode.SelectedIndex = 0;
        }

        /// <summary>
        /// The mode is stored as an integer index with default 0. The voltages are stored as edit
        /// text with default "0".
        /// </summary>
        private void MgrDataPZ2(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                this.cbbSetMode.SelectedIndex = AChl.INIMgr.ReadRegValueInt(this.FRegMode, 0);
                this.edtSetVOn.Text = AChl.INIMgr.ReadRegValue(this.FRegVOn, "0");
                this.edtSetVOff.Text = AChl.INIMgr.ReadRegValue(this.FRegVOff, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(this.FRegMode, this.cbbSetMode.SelectedIndex);
                AChl.INIMgr.WriteRegValue(this.FRegVOn, this.edtSetVOn.Text);
                AChl.INIMgr.WriteRegValue(this.FRegVOff, this.edtSetVOff.Text);
            }
        }

        private void ReadRangePZ2(TChlPage AChl)
        {
            // FRegMode is 7 after InitPZ2, so this block runs.
            if (this.FRegMode > 0)
            {
                AChl.HostChl.LockPort();
                try
                {
                    // While the combo is hidden, the device mode is not read and the INI index
                    // remains. If a device value leaves no selection, index 0 is forced.
                    if (this.cbbSetMode.Visible)
                    {
                        if (AChl.HostChl.ReadInt(this.FRegMode, out int v))
                            this.cbbSetMode.SelectedIndex = v;
                        if (this.cbbSetMode.SelectedIndex < 0) this.cbbSetMode.SelectedIndex = 0;
                    }

                    if (AChl.HostChl.ReadFloat(this.FRegVOn, out double dValue))
                        TAppDevExpress.PutEditValue(dValue, this.edtSetVOn, 2);

                    if (AChl.HostChl.ReadFloat(this.FRegVOff, out dValue))
                        TAppDevExpress.PutEditValue(dValue, this.edtSetVOff, 2);
                }
                finally
                {
                    AChl.HostChl.UnlockPort();
                }
            }
        }

        /// <summary>
        /// Same rule as CheckTJPZ1: any voltage that is unparsable or negative is rejected.
        /// </summary>
        private bool CheckTJPZ2()
        {
            if (G_AppGlobal.IgoreCheckTJ) return true;
            if (TAppDevExpress.GetEdtValue(this.edtSetVOn, -99d) < 0)
            {
                PublicSys.InfMsg(base.GetLabelHint(this.lblSetVOn) + "," + TAppPublic.C_Error);
                return false;
            }
            if (TAppDevExpress.GetEdtValue(this.edtSetVOff, -99d) < 0)
            {
                PublicSys.InfMsg(base.GetLabelHint(this.lblSetVOff) + "," + TAppPublic.C_Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the mode only while the combo is visible, then writes VON before VOFF. It stops
        /// at the first failed write, and earlier writes stay on the device.
        /// </summary>
        private bool PutCmdPZ2(TChlPage AChl, out string AErrStr)
        {
            bool res = false; AErrStr = "";
            AChl.HostChl.LockPort();
            try
            {
                // Mode
                if (this.cbbSetMode.Visible)
                {
                    res = AChl.HostChl.WriteInt(this.FRegMode, this.cbbSetMode.SelectedIndex, out string err);
                    if (!res) { AErrStr = base.GetLabelHint(this.lblSetMode) + PubTypes.NewLines + err; return res; }
                }

                // VON
                res = AChl.HostChl.WriteFloat(this.FRegVOn, TAppDevExpress.GetEdtValue(this.edtSetVOn, -99d), out string err2, "");
                if (!res) { AErrStr = base.GetLabelHint(this.lblSetVOn) + PubTypes.NewLines + err2; return res; }

                // VOFF
                res = AChl.HostChl.WriteFloat(this.FRegVOff, TAppDevExpress.GetEdtValue(this.edtSetVOff, -99d), out err2, "");
                if (!res) { AErrStr = base.GetLabelHint(this.lblSetVOff) + PubTypes.NewLines + err2; return res; }

                res = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return res;
        }

        /// <summary>
        /// Mirrors btnPutPZ1_Click for the voltage group. A failed channel leaves earlier channels
        /// written and skips FIsUpdate.
        /// </summary>
        private void btnPutPZ2_Click(object sender, EventArgs e)
        {
            if (this.CheckTJPZ2())
            {
                G_AppGlobal.AfxHostObj.BeginCmd();
                try
                {
                    for (int i = 0; i < this.FChlList.Count; i++)
                    {
                        TChlPage AChl = this.FChlList[i];
                        if (!this.PutCmdPZ2(AChl, out string err))
                        {
                            PublicSys.InfMsg(AChl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + err);
                            return;
                        }
                        this.MgrDataPZ2(false, AChl);
                    }
                }
                finally
                {
                    G_AppGlobal.AfxHostObj.EndCmd();
                }
                base.FIsUpdate = true;
            }
        }

        /// <summary>
        /// Frees the designer container before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies the layout and text from the form's resources. Event
        /// wiring for btnCancel happens here, while the Put buttons are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMFDevProtectV2));
            this.btnCancel = new SimpleButton();
            this.pnlWork = new PanelControl();
            this.grpPZ2 = new GroupControl();
            this.btnPutPZ2 = new SimpleButton();
            this.lblSetMode = new LabelControl();
            this.cbbSetMode = new ComboBoxEdit();
            this.edtSetVOff = new TextEdit();
            this.lblSetVOff = new LabelControl();
            this.edtSetVOn = new TextEdit();
            this.lblSetVOn = new LabelControl();
            this.grpPZ1 = new GroupControl();
            this.edtLOnTime = new TextEdit();
            this.lblLOnTime = new LabelControl();
            this.btnPutPZ1 = new SimpleButton();
            this.lblOVP = new LabelControl();
            this.edtOVP = new TextEdit();
            this.edtOPP = new TextEdit();
            this.lblOPP = new LabelControl();
            this.edtOCP = new TextEdit();
            this.lblOCP = new LabelControl();
            ((ISupportInitialize)this.pnlWork).BeginInit();
            this.pnlWork.SuspendLayout();
            ((ISupportInitialize)this.grpPZ2).BeginInit();
            this.grpPZ2.SuspendLayout();
            ((ISupportInitialize)this.cbbSetMode.Properties).BeginInit();
            ((ISupportInitialize)this.edtSetVOff.Properties).BeginInit();
            ((ISupportInitialize)this.edtSetVOn.Properties).BeginInit();
            ((ISupportInitialize)this.grpPZ1).BeginInit();
            this.grpPZ1.SuspendLayout();
            ((ISupportInitialize)this.edtLOnTime.Properties).BeginInit();
            ((ISupportInitialize)this.edtOVP.Properties).BeginInit();
            ((ISupportInitialize)this.edtOPP.Properties).BeginInit();
            ((ISupportInitialize)this.edtOCP.Properties).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.grpPZ2);
            this.pnlWork.Controls.Add(this.grpPZ1);
            this.pnlWork.Name = "pnlWork";
            this.grpPZ2.Controls.Add(this.btnPutPZ2);
            this.grpPZ2.Controls.Add(this.lblSetMode);
            this.grpPZ2.Controls.Add(this.cbbSetMode);
            this.grpPZ2.Controls.Add(this.edtSetVOff);
            this.grpPZ2.Controls.Add(this.lblSetVOff);
            this.grpPZ2.Controls.Add(this.edtSetVOn);
            this.grpPZ2.Controls.Add(this.lblSetVOn);
            resources.ApplyResources(this.grpPZ2, "grpPZ2");
            this.grpPZ2.Name = "grpPZ2";
            resources.ApplyResources(this.btnPutPZ2, "btnPutPZ2");
            this.btnPutPZ2.Name = "btnPutPZ2";
            resources.ApplyResources(this.lblSetMode, "lblSetMode");
            this.lblSetMode.Name = "lblSetMode";
            resources.ApplyResources(this.cbbSetMode, "cbbSetMode");
            this.cbbSetMode.Name = "cbbSetMode";
            this.cbbSetMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbbSetMode.Properties.Buttons"))) });
            this.cbbSetMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            resources.ApplyResources(this.edtSetVOff, "edtSetVOff");
            this.edtSetVOff.Name = "edtSetVOff";
            resources.ApplyResources(this.lblSetVOff, "lblSetVOff");
            this.lblSetVOff.Name = "lblSetVOff";
            resources.ApplyResources(this.edtSetVOn, "edtSetVOn");
            this.edtSetVOn.Name = "edtSetVOn";
            resources.ApplyResources(this.lblSetVOn, "lblSetVOn");
            this.lblSetVOn.Name = "lblSetVOn";
            this.grpPZ1.Controls.Add(this.edtLOnTime);
            this.grpPZ1.Controls.Add(this.lblLOnTime);
            this.grpPZ1.Controls.Add(this.btnPutPZ1);
            this.grpPZ1.Controls.Add(this.lblOVP);
            this.grpPZ1.Controls.Add(this.edtOVP);
            this.grpPZ1.Controls.Add(this.edtOPP);
            this.grpPZ1.Controls.Add(this.lblOPP);
            this.grpPZ1.Controls.Add(this.edtOCP);
            this.grpPZ1.Controls.Add(this.lblOCP);
            resources.ApplyResources(this.grpPZ1, "grpPZ1");
            this.grpPZ1.Name = "grpPZ1";
            resources.ApplyResources(this.edtLOnTime, "edtLOnTime");
            this.edtLOnTime.Name = "edtLOnTime";
            resources.ApplyResources(this.lblLOnTime, "lblLOnTime");
            this.lblLOnTime.Name = "lblLOnTime";
            resources.ApplyResources(this.btnPutPZ1, "btnPutPZ1");
            this.btnPutPZ1.Name = "btnPutPZ1";
            resources.ApplyResources(this.lblOVP, "lblOVP");
            this.lblOVP.Name = "lblOVP";
            resources.ApplyResources(this.edtOVP, "edtOVP");
            this.edtOVP.Name = "edtOVP";
            resources.ApplyResources(this.edtOPP, "edtOPP");
            this.edtOPP.Name = "edtOPP";
            resources.ApplyResources(this.lblOPP, "lblOPP");
            this.lblOPP.Name = "lblOPP";
            resources.ApplyResources(this.edtOCP, "edtOCP");
            this.edtOCP.Name = "edtOCP";
            resources.ApplyResources(this.lblOCP, "lblOCP");
            this.lblOCP.Name = "lblOCP";
            base.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            base.IconOptions.ShowIcon = false;
            this.Name = "FormMFDevProtectV2";
            ((ISupportInitialize)this.pnlWork).EndInit();
            this.pnlWork.ResumeLayout(false);
            ((ISupportInitialize)this.grpPZ2).EndInit();
            this.grpPZ2.ResumeLayout(false);
            this.grpPZ2.PerformLayout();
            ((ISupportInitialize)this.cbbSetMode.Properties).EndInit();
            ((ISupportInitialize)this.edtSetVOff.Properties).EndInit();
            ((ISupportInitialize)this.edtSetVOn.Properties).EndInit();
            ((ISupportInitialize)this.grpPZ1).EndInit();
            this.grpPZ1.ResumeLayout(false);
            this.grpPZ1.PerformLayout();
            ((ISupportInitialize)this.edtLOnTime.Properties).EndInit();
            ((ISupportInitialize)this.edtOVP.Properties).EndInit();
            ((ISupportInitialize)this.edtOPP.Properties).EndInit();
            ((ISupportInitialize)this.edtOCP.Properties).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Explicit IFormProp implementation, so callers that hold the interface open the form
        /// modally through the base ShowDialog.
        /// </summary>
        DialogResult IFormProp.ShowDialog()
        {
            return base.ShowDialog();
        }
    }
}
