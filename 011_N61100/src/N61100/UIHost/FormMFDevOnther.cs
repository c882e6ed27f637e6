/*
 * A dialog that reads a fixed set of instrument registers from the first selected channel into
 * combo boxes and an edit box, and writes one setting back to every selected channel when its
 * button is pressed. The constructor builds the controls, fills the choice lists and hooks the
 * buttons, but nothing is read until PutChl supplies channels. Each write locks the channel's port
 * around the write, stops at the first failing channel and reports it with the hint of the label
 * paired with that setting. The reset button writes register 6 on every channel and closes the
 * dialog on success.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using CPub;
using CPubN611.APIInstrument;
using DevExpress.XtraEditors;
using FenveDor;
using N61100.Host;

namespace N61100.UIHost
{
    /// <summary>
    /// Form.MF[杂项Other]
    /// </summary>
    internal class FormMFDevOnther : TCustomDlgFormV2, IFormProp
    {
        /// <summary>
        ///     通道列表
        /// </summary>
        private readonly TChlPageList FChlList;

        /// <summary>
        ///     仪器寄存器地址定义
        /// </summary>
        private int FRegExtControl;

        /// <summary>
        /// Register addresses are assigned in InitPZ1 and used both by ReadRangePZ1 and by the
        /// write handler, so changing one here changes both the read and the write of that setting.
        /// </summary>
        private int FRegWorkMode, FRegLostSave, FRegCCRange, FRegCVRange, FRegPLC_f, FRegDYRmt;

        /// <summary>
        ///     Initializes a new instance of the <see cref="FormMFDevOnther" /> class.
        /// </summary>
        public FormMFDevOnther()
        {
            InitializeComponent();
            PutLabelHint();

            // Starts empty; until PutChl fills it, the write loops do nothing and the PLC handler
            // returns early.
            FChlList = new TChlPageList();

            // Must run after InitializeComponent, because it fills the item lists of controls
            // created there and attaches their click handlers.
            InitPZ1();
        }

        public void PutMF(TDevPropFunc AMF)
        {
            Text = NAPIConst.GetDevPropLongStr(AMF);
        }

        /// <summary>
        /// When both arguments are given, AList wins because its branch clears the list again:
        /// PutChl(a, [b, c]) leaves [b, c]. With several channels, the values shown are those of
        /// the first channel only, while every write goes to all of them.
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

            // The device caption is added only for a single channel; with two or more the title
            // keeps just the function name.
            if (FChlList.Count == 1) Text += "[" + FChlList[0].DevID.GetCaption() + "]";

            if (FChlList.Count > 0) ReadRangePZ1(FChlList[0]);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 功能设置-PZ1-Chl

        /// <summary>
        /// The order of items in each on/off style list is the register encoding: the combo's
        /// SelectedIndex is written and read as the raw register value, so "Toggle" is sent as 1
        /// and "Hold" as 2. Reordering items changes what is written.
        /// </summary>
        private void InitPZ1()
        {
            FRegExtControl = 454;
            FRegWorkMode = 451;
            FRegLostSave = 463;
            FRegCCRange = 465;
            FRegCVRange = 464;
            FRegPLC_f = 450;
            FRegDYRmt = 468;

            cbbExtControl.Properties.Items.Clear();
            cbbExtControl.Properties.Items.Add("OFF");
            cbbExtControl.Properties.Items.Add("Toggle");
            cbbExtControl.Properties.Items.Add("Hold");
            // Every setting button shares one handler, which tells them apart by comparing sender
            // against each button.
            btnExtControl.Click += btnPutPZ1_Click;

            cbbWorkMode.Properties.Items.Clear();
            cbbWorkMode.Properties.Items.Add("OFF");
            cbbWorkMode.Properties.Items.Add("ON");
            btnWorkMode.Click += btnPutPZ1_Click;

            cbbLostSave.Properties.Items.Clear();
            cbbLostSave.Properties.Items.Add("OFF");
            cbbLostSave.Properties.Items.Add("ON");
            btnLostSave.Click += btnPutPZ1_Click;

            cbbDYRmt.Properties.Items.Clear();
            cbbDYRmt.Properties.Items.Add("Local");
            cbbDYRmt.Properties.Items.Add("Remote");
            btnDYRmt.Click += btnPutPZ1_Click;

            // The range list is loaded once and shared by the CV and CC combos, so both offer the
            // same choices.
            var list = new TStringList();
            FormCustomMF.LoadRangeStrList(list);

            cbbCVRange.Properties.Items.Clear();
            for (var i = 0; i < list.Count; i++) cbbCVRange.Properties.Items.Add(list[i]);
            btnCVRange.Click += btnPutPZ1_Click;

            cbbCCRange.Properties.Items.Clear();
            for (var i = 0; i < list.Count; i++) cbbCCRange.Properties.Items.Add(list[i]);
            btnCCRange.Click += btnPutPZ1_Click;
            btnPLC.Click += btnPutPZ1_Click;
        }

        /// <summary>
        /// The port stays locked for the whole sequence of reads and is released in finally even if
        /// a read throws. The read results are not checked.
        /// </summary>
        private void ReadRangePZ1(TChlPage AChl)
        {
            AChl.HostChl.LockPort();
            try
            {
                double AValue;
                int i;
                AChl.HostChl.ReadInt(FRegExtControl, out i);
                // The integer read is used directly as the selected index, which relies on the
                // item order set up in InitPZ1.
                cbbExtControl.SelectedIndex = i;

                AChl.HostChl.ReadInt(FRegWorkMode, out i);
                cbbWorkMode.SelectedIndex = i;

                AChl.HostChl.ReadInt(FRegLostSave, out i);
                cbbLostSave.SelectedIndex = i;

                AChl.HostChl.ReadFloat(FRegPLC_f, out AValue);
                TAppDevExpress.PutEditValue(AValue, edtPLC, 1);

                AChl.HostChl.ReadInt(FRegDYRmt, out i);
                cbbDYRmt.SelectedIndex = i;

                AChl.HostChl.ReadInt(FRegCVRange, out i);
                // Both range registers go through the same int-to-range conversion and are then
                // shown as text; PutCmdListRange performs the reverse conversion when writing.
                TDevCCRange r = NAPIConst.IntToDevCCRange(i);
                cbbCVRange.Text = FormCustomMF.GetTextFromRange(r);

                AChl.HostChl.ReadInt(FRegCCRange, out i);
                r = NAPIConst.IntToDevCCRange(i);
                cbbCCRange.Text = FormCustomMF.GetTextFromRange(r);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        #endregion

        #region 功能设置-PZ1-允许

        /// <summary>
        /// Integer settings send the combo index as is. PLC and the two range settings are checked
        /// first and write nothing if the check fails.
        /// </summary>
        private void btnPutPZ1_Click(object sender, EventArgs e)
        {
            if (sender == btnExtControl)
                PutCmdListInt(FRegExtControl, cbbExtControl.SelectedIndex, lblExtControl);
            else if (sender == btnWorkMode)
                PutCmdListInt(FRegWorkMode, cbbWorkMode.SelectedIndex, lblWorkMode);
            else if (sender == btnLostSave)
                PutCmdListInt(FRegLostSave, cbbLostSave.SelectedIndex, lblLostSave);
            else if (sender == btnPLC)
            {
                // Without channels there is no RangeConfig to validate against.
                if (FChlList.Count == 0) return;
                var StrA = "";
                var AValueA = TAppDevExpress.GetEdtValue(edtPLC, -99);
                // Validation uses only the first channel's RangeConfig, even though the value is
                // later written to every channel; StrA receives the reason, which is appended to
                // the label hint.
                if (!FChlList[0].HostChl.RangeConfig.InRangeRegAddr(FRegPLC_f, AValueA, out StrA))
                {
                    var StrB = G_AppGlobal.FmtLblHintB(GetLabelHint(lblPLC), StrA);
                    _ChkRet(StrB);
                    return;
                }

                // The value written is parsed again from the edit text with 1 as the fallback,
                // rather than taken from AValueA.
                PutCmdListFloat(FRegPLC_f, PublicSys.StrToFloatDef(edtPLC.Text, 1d), lblPLC);
            }
            else if (sender == btnDYRmt)
                PutCmdListInt(FRegDYRmt, cbbDYRmt.SelectedIndex, lblDYRmt);
            else if (sender == btnCVRange)
            {
                // An index below zero means no range is chosen, so only the error hint is shown
                // and nothing is written.
                if (cbbCVRange.SelectedIndex < 0)
                {
                    _ChkRet(GetLabelHint(lblCVRange));
                    return;
                }

                PutCmdListRange(FRegCVRange, cbbCVRange.Text, lblCVRange);
            }
            else if (sender == btnCCRange)
            {
                if (cbbCCRange.SelectedIndex < 0)
                {
                    _ChkRet(GetLabelHint(lblCCRange));
                    return;
                }

                PutCmdListRange(FRegCCRange, cbbCCRange.Text, lblCCRange);
            }
        }

        #endregion

        #region 功能设置-PZ0

        /// <summary>
        /// The user is asked to confirm before anything is written. Value 1 goes to register 6 on
        /// each channel through WriteIntLock instead of an explicit LockPort/UnlockPort pair. The
        /// first failure shows a generic message and leaves the dialog open; the channels before it
        /// stay reset. On success, two hint lines are shown and the dialog closes.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (!PublicSys.ConfirmMsg(LangMRs.btnReset_Click)) return;

            string StrRet;
            for (var i = 0; i < FChlList.Count; i++)
                if (!FChlList[i].HostChl.WriteIntLock(6, 1, out StrRet))
                {
                    PublicSys.InfMsg(LangMRs.C_Hint_OPFailed);
                    return;
                }

            var Str = new StringBuilder();
            Str.AppendLine(LangMRs.btnReset_Click_Hint1);
            Str.AppendLine(LangMRs.btnReset_Click_Hint2);
            PublicSys.InfMsg(Str.ToString());
            Close();
        }

        /// <summary>
        /// Builds "title,error" and adds the description on a new line only when it is non-empty,
        /// e.g. "Mode,Error" followed by the device's reply text.
        /// </summary>
        private void _ChkRet(string ATitle, string ADesc = "")
        {
            var Str = ATitle + "," + TAppPublic.C_Error;
            if (!string.IsNullOrEmpty(ADesc)) Str = Str + PubTypes.NewLines + ADesc;
            PublicSys.InfMsg(Str);
        }

        /// <summary>
        /// The same value is written to each channel in list order, locking each port only around
        /// its own write. On a failure the message is shown and the loop breaks, so later channels
        /// are skipped while earlier ones keep the new value. The finally block still unlocks the
        /// failing channel.
        /// </summary>
        private void PutCmdListInt(int ARegAddr, int AValue, Control Albl)
        {
            for (var i = 0; i < FChlList.Count; i++)
            {
                var mChl = FChlList[i];
                mChl.HostChl.LockPort();
                try
                {
                    string StrRet;
                    if (!mChl.HostChl.WriteInt(ARegAddr, AValue, out StrRet))
                    {
                        _ChkRet(GetLabelHint(Albl), StrRet);
                        break;
                    }
                }
                finally
                {
                    mChl.HostChl.UnlockPort();
                }
            }
        }

        /// <summary>
        /// Same per-channel lock, write and stop-on-first-failure pattern as PutCmdListInt, using
        /// WriteFloat with an empty last argument.
        /// </summary>
        private void PutCmdListFloat(int ARegAddr, double AValue, Control Albl)
        {
            for (var i = 0; i < FChlList.Count; i++)
            {
                var mChl = FChlList[i];
                mChl.HostChl.LockPort();
                try
                {
                    string StrRet;
                    if (!mChl.HostChl.WriteFloat(ARegAddr, AValue, out StrRet, ""))
                    {
                        _ChkRet(GetLabelHint(Albl), StrRet);
                        break;
                    }
                }
                finally
                {
                    mChl.HostChl.UnlockPort();
                }
            }
        }

        private void PutCmdListRange(int ARegAddr, string AValue, Control Albl)
        {
            // The text is converted once before the loop, first to a range and then to its
            // register integer, so every channel receives the same value.
            var AValueB = NAPIConst.DevCCRangeToInt(FormCustomMF.GetRangeFormStrB(AValue));
            for (var i = 0; i < FChlList.Count; i++)
            {
                var mChl = FChlList[i];
                mChl.HostChl.LockPort();
                try
                {
                    string StrRet;
                    if (!mChl.HostChl.WriteInt(ARegAddr, AValueB, out StrRet))
                    {
                        _ChkRet(GetLabelHint(Albl), StrRet);
                        break;
                    }
                }
                finally
                {
                    mChl.HostChl.UnlockPort();
                }
            }
        }

        #endregion

        #region Designer

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region InitializeComponent

        /// <summary>
        /// Each setting is a label, an editor and a button; the label's hint text is what error
        /// messages name when that setting fails.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblPLC;
        private DevExpress.XtraEditors.SimpleButton btnPLC;
        private DevExpress.XtraEditors.TextEdit edtPLC;
        private DevExpress.XtraEditors.SimpleButton btnLostSave;
        private DevExpress.XtraEditors.ComboBoxEdit cbbLostSave;
        private DevExpress.XtraEditors.LabelControl lblLostSave;
        private DevExpress.XtraEditors.SimpleButton btnWorkMode;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private DevExpress.XtraEditors.ComboBoxEdit cbbWorkMode;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.GroupControl grpPZ2;
        private DevExpress.XtraEditors.ComboBoxEdit cbbCVRange;
        private DevExpress.XtraEditors.SimpleButton btnCVRange;
        private DevExpress.XtraEditors.LabelControl lblCVRange;
        private DevExpress.XtraEditors.SimpleButton btnCCRange;
        private DevExpress.XtraEditors.ComboBoxEdit cbbCCRange;
        private DevExpress.XtraEditors.LabelControl lblCCRange;
        private DevExpress.XtraEditors.GroupControl grpPZ1;
        private DevExpress.XtraEditors.LabelControl lblWorkMode;
        private DevExpress.XtraEditors.SimpleButton btnExtControl;
        private DevExpress.XtraEditors.ComboBoxEdit cbbExtControl;
        private DevExpress.XtraEditors.LabelControl lblExtControl;
        private DevExpress.XtraEditors.SimpleButton btnDYRmt;
        private DevExpress.XtraEditors.ComboBoxEdit cbbDYRmt;
        private DevExpress.XtraEditors.LabelControl lblDYRmt;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFDevOnther));
            this.lblPLC = new DevExpress.XtraEditors.LabelControl();
            this.btnPLC = new DevExpress.XtraEditors.SimpleButton();
            this.edtPLC = new DevExpress.XtraEditors.TextEdit();
            this.btnLostSave = new DevExpress.XtraEditors.SimpleButton();
            this.cbbLostSave = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLostSave = new DevExpress.XtraEditors.LabelControl();
            this.btnWorkMode = new DevExpress.XtraEditors.SimpleButton();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.cbbWorkMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.grpPZ2 = new DevExpress.XtraEditors.GroupControl();
            this.cbbCVRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCVRange = new DevExpress.XtraEditors.SimpleButton();
            this.lblCVRange = new DevExpress.XtraEditors.LabelControl();
            this.btnCCRange = new DevExpress.XtraEditors.SimpleButton();
            this.cbbCCRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCCRange = new DevExpress.XtraEditors.LabelControl();
            this.grpPZ1 = new DevExpress.XtraEditors.GroupControl();
            this.btnDYRmt = new DevExpress.XtraEditors.SimpleButton();
            this.cbbDYRmt = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDYRmt = new DevExpress.XtraEditors.LabelControl();
            this.lblWorkMode = new DevExpress.XtraEditors.LabelControl();
            this.btnExtControl = new DevExpress.XtraEditors.SimpleButton();
            this.cbbExtControl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblExtControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.edtPLC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbLostSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbWorkMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPZ2)).BeginInit();
            this.grpPZ2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCVRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCCRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPZ1)).BeginInit();
            this.grpPZ1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDYRmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbExtControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPLC
            // 
            resources.ApplyResources(this.lblPLC, "lblPLC");
            this.lblPLC.Name = "lblPLC";
            // 
            // btnPLC
            // 
            resources.ApplyResources(this.btnPLC, "btnPLC");
            this.btnPLC.Name = "btnPLC";
            // 
            // edtPLC
            // 
            resources.ApplyResources(this.edtPLC, "edtPLC");
            this.edtPLC.Name = "edtPLC";
            // 
            // btnLostSave
            // 
            resources.ApplyResources(this.btnLostSave, "btnLostSave");
            this.btnLostSave.Name = "btnLostSave";
            // 
            // cbbLostSave
            // 
            resources.ApplyResources(this.cbbLostSave, "cbbLostSave");
            this.cbbLostSave.Name = "cbbLostSave";
            this.cbbLostSave.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbLostSave.Properties.Buttons"))))});
            this.cbbLostSave.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblLostSave
            // 
            resources.ApplyResources(this.lblLostSave, "lblLostSave");
            this.lblLostSave.Name = "lblLostSave";
            // 
            // btnWorkMode
            // 
            resources.ApplyResources(this.btnWorkMode, "btnWorkMode");
            this.btnWorkMode.Name = "btnWorkMode";
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // cbbWorkMode
            // 
            resources.ApplyResources(this.cbbWorkMode, "cbbWorkMode");
            this.cbbWorkMode.Name = "cbbWorkMode";
            this.cbbWorkMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbWorkMode.Properties.Buttons"))))});
            this.cbbWorkMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.grpPZ2);
            this.pnlWork.Controls.Add(this.grpPZ1);
            this.pnlWork.Name = "pnlWork";
            // 
            // grpPZ2
            // 
            this.grpPZ2.Controls.Add(this.cbbCVRange);
            this.grpPZ2.Controls.Add(this.btnCVRange);
            this.grpPZ2.Controls.Add(this.lblCVRange);
            this.grpPZ2.Controls.Add(this.btnCCRange);
            this.grpPZ2.Controls.Add(this.cbbCCRange);
            this.grpPZ2.Controls.Add(this.lblCCRange);
            resources.ApplyResources(this.grpPZ2, "grpPZ2");
            this.grpPZ2.Name = "grpPZ2";
            // 
            // cbbCVRange
            // 
            resources.ApplyResources(this.cbbCVRange, "cbbCVRange");
            this.cbbCVRange.Name = "cbbCVRange";
            this.cbbCVRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbCVRange.Properties.Buttons"))))});
            this.cbbCVRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnCVRange
            // 
            resources.ApplyResources(this.btnCVRange, "btnCVRange");
            this.btnCVRange.Name = "btnCVRange";
            // 
            // lblCVRange
            // 
            resources.ApplyResources(this.lblCVRange, "lblCVRange");
            this.lblCVRange.Name = "lblCVRange";
            // 
            // btnCCRange
            // 
            resources.ApplyResources(this.btnCCRange, "btnCCRange");
            this.btnCCRange.Name = "btnCCRange";
            // 
            // cbbCCRange
            // 
            resources.ApplyResources(this.cbbCCRange, "cbbCCRange");
            this.cbbCCRange.Name = "cbbCCRange";
            this.cbbCCRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbCCRange.Properties.Buttons"))))});
            this.cbbCCRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblCCRange
            // 
            resources.ApplyResources(this.lblCCRange, "lblCCRange");
            this.lblCCRange.Name = "lblCCRange";
            // 
            // grpPZ1
            // 
            this.grpPZ1.Controls.Add(this.btnDYRmt);
            this.grpPZ1.Controls.Add(this.cbbDYRmt);
            this.grpPZ1.Controls.Add(this.lblDYRmt);
            this.grpPZ1.Controls.Add(this.lblPLC);
            this.grpPZ1.Controls.Add(this.btnPLC);
            this.grpPZ1.Controls.Add(this.edtPLC);
            this.grpPZ1.Controls.Add(this.btnLostSave);
            this.grpPZ1.Controls.Add(this.cbbLostSave);
            this.grpPZ1.Controls.Add(this.lblLostSave);
            this.grpPZ1.Controls.Add(this.btnWorkMode);
            this.grpPZ1.Controls.Add(this.cbbWorkMode);
            this.grpPZ1.Controls.Add(this.lblWorkMode);
            this.grpPZ1.Controls.Add(this.btnExtControl);
            this.grpPZ1.Controls.Add(this.cbbExtControl);
            this.grpPZ1.Controls.Add(this.lblExtControl);
            resources.ApplyResources(this.grpPZ1, "grpPZ1");
            this.grpPZ1.Name = "grpPZ1";
            // 
            // btnDYRmt
            // 
            resources.ApplyResources(this.btnDYRmt, "btnDYRmt");
            this.btnDYRmt.Name = "btnDYRmt";
            // 
            // cbbDYRmt
            // 
            resources.ApplyResources(this.cbbDYRmt, "cbbDYRmt");
            this.cbbDYRmt.Name = "cbbDYRmt";
            this.cbbDYRmt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbDYRmt.Properties.Buttons"))))});
            this.cbbDYRmt.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblDYRmt
            // 
            resources.ApplyResources(this.lblDYRmt, "lblDYRmt");
            this.lblDYRmt.Name = "lblDYRmt";
            // 
            // lblWorkMode
            // 
            resources.ApplyResources(this.lblWorkMode, "lblWorkMode");
            this.lblWorkMode.Name = "lblWorkMode";
            // 
            // btnExtControl
            // 
            resources.ApplyResources(this.btnExtControl, "btnExtControl");
            this.btnExtControl.Name = "btnExtControl";
            // 
            // cbbExtControl
            // 
            resources.ApplyResources(this.cbbExtControl, "cbbExtControl");
            this.cbbExtControl.Name = "cbbExtControl";
            this.cbbExtControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbExtControl.Properties.Buttons"))))});
            this.cbbExtControl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblExtControl
            // 
            resources.ApplyResources(this.lblExtControl, "lblExtControl");
            this.lblExtControl.Name = "lblExtControl";
            // 
            // Appearance
            // 
            this.Appearance.Options.UseFont = true;
            // 
            // FormMFDevOnther
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFDevOnther";
            ((System.ComponentModel.ISupportInitialize)(this.edtPLC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbLostSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbWorkMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpPZ2)).EndInit();
            this.grpPZ2.ResumeLayout(false);
            this.grpPZ2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCVRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCCRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPZ1)).EndInit();
            this.grpPZ1.ResumeLayout(false);
            this.grpPZ1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDYRmt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbExtControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        //Implementes
        System.Windows.Forms.DialogResult IFormProp.ShowDialog() { return ShowDialog(); }
    }
}
