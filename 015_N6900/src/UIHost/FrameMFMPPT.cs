/*
 * Edits and sends three device settings (a mode chosen from Scan or Trace, a step voltage and a
 * step time) and shows five caption/value result pairs. PutModeFunc must run before the other
 * overrides, because it assigns the register keys that MgrData, ReadValueRange and PutCmd pass to
 * both the channel's settings store and the device reads and writes. TryCheckTJ checks the inputs
 * and PutCmd sends them. PutCmd saves them only when every write succeeds. DoCapData refills the
 * result labels from FChl.DTRet for capture slices that belong to this frame's function.
 */
using CPub;
using N6900.APIInstrument;
using N6900.Host;
using FenveDor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace N6900.UIHost
{

    /// <summary>
    /// 功率跟踪
    /// </summary>
    internal class FrameMFMPPT : FrameCustomMF
    {
        #region private define
        /// <summary>
        /// Register keys for the three settings. Each stays 0, the int default, until PutModeFunc
        /// assigns it, so calling MgrData, ReadValueRange or PutCmd earlier would use key 0 for all
        /// three.
        /// </summary>
        int FRegMode;
        int FRegStepV;
        int FRegStepTime;

        #endregion proctected define

        #region constructor&Destructor
        /// <summary>
        /// 功率跟踪
        /// </summary>
        public FrameMFMPPT() : base()
        {
            InitializeComponent();
            PutLabelHint();

            // The list index is what gets stored and written: Scan is index 0 and Trace is index
            // 1, so a stored value of 1 selects Trace.
            cbbMode.Properties.Items.Clear();
            cbbMode.Properties.Items.Add("Scan");
            cbbMode.Properties.Items.Add("Trace");

            // All ten result labels start blank until the first matching capture slice arrives.
            ClearResult();
        }

        #endregion constructor&Destructor

        #region proctected Method
        /// <summary>
        /// 根据功能更新界面上的数据。
        /// <param name="AValue">功能值</param> 
        /// </summary>
        public override void PutModeFunc(TDevModeFunc AValue)
        {
            base.PutModeFunc(AValue);

            // Each caption is passed through PubTypes.PutReplaceDWCaption with its unit token:
            // ([V]) for the step voltage and ([TS]) for the step time.
            lblStepV.Text = PubTypes.PutReplaceDWCaption(lblStepV.Text, "([V])");
            lblStepTime.Text = PubTypes.PutReplaceDWCaption(lblStepTime.Text, "([TS])");

            // Each key serves both the settings store in MgrData and the device in ReadValueRange
            // and PutCmd, so changing a number here moves both.
            FRegMode = 208;
            FRegStepV = 200;
            FRegStepTime = 201;
        }

        /// <summary>
        /// 读取或写入当前功能设置数据
        /// <param name="ARead">True为读取，False为写入。</param> 
        /// </summary>
        public override void MgrData(Boolean ARead)
        {
            // The mode is read as an integer index, with 0 passed as its default. The two edits
            // are read as text, with "0" and "1" passed as their defaults.
            if (ARead)
            {
                // 读取配置
                cbbMode.SelectedIndex = (FChl.INIMgr.ReadRegValueInt(FRegMode, 0));
                edtStepV.Text = FChl.INIMgr.ReadRegValue(FRegStepV, "0");
                edtStepTime.Text = FChl.INIMgr.ReadRegValue(FRegStepTime, "1");
            }
            else
            {
                // 保存配置
                FChl.INIMgr.WriteRegValue(FRegMode, cbbMode.SelectedIndex);
                // The raw edit text is saved, not a parsed number, so whatever is in the box is
                // exactly what the next read puts back.
                FChl.INIMgr.WriteRegValue(FRegStepV, edtStepV.Text);
                FChl.INIMgr.WriteRegValue(FRegStepTime, edtStepTime.Text);
            }

        }

        /// <summary>
        /// 根据功能读取出厂量程上下限(含设定值范围)
        /// </summary>
        public override void ReadValueRange()
        {
            double v1;
            Int32 i1;

            // Device values overwrite whatever the user has typed; a failed read keeps it. Step
            // voltage is shown with 2 decimals and step time with 1.
            if (ReadInt(FRegMode, out i1))
                cbbMode.SelectedIndex = i1;

            if (ReadFloat(FRegStepV, out v1))
                PutEditValue(v1, edtStepV, 2);

            if (ReadFloat(FRegStepTime, out v1))
                PutEditValue(v1, edtStepTime, 1);

        }


        /// <summary>
        /// 获取结果数据，改变界面上显示
        /// </summary>
        /// <param name="AObj">获取结果</param>
        public override void DoCapData(TRXTimeSlice AObj)
        {
            base.DoCapData(AObj);
            // The base class sees every slice first, and slices for other functions stop here.
            // GetResult takes its values from FChl, not from AObj.
            if (!SameDevFunc(AObj)) { return; }

            this.GetResult(AObj);
        }

        #endregion procted method

        #region Public Method
        /// <summary>
        /// 向仪器发出设置命令
        /// </summary>
        /// <returns>True操作成功，False操作失败</returns>
        public override bool PutCmd()
        {
            Boolean Result = false;
            String tmpS;

            // Writes go in the order mode, step voltage, step time and stop at the first failure.
            // The message joins that field's label hint and the error text with a line break, and
            // earlier writes are not undone here.
            if (!WriteInt(FRegMode, cbbMode.SelectedIndex, out tmpS))
            {
                ChkRet(GetLabelHint(this.lblMode) + PubTypes.NewLines + tmpS);
                return Result;
            }

            if (!WriteFloat(FRegStepV, GetEdtValue(edtStepV), out tmpS))
            {
                ChkRet(GetLabelHint(this.lblStepV) + PubTypes.NewLines + tmpS);
                return Result;
            }
            if (!WriteFloat(FRegStepTime, GetEdtValue(edtStepTime), out tmpS))
            {
                ChkRet(GetLabelHint(this.lblStepTime) + PubTypes.NewLines + tmpS);
                return Result;
            }
            // Saving only after all three writes succeed keeps the stored values equal to the last
            // set that was sent in full.
            MgrData(false);
            return true;
        }

        /// <summary>
        /// Only shows the message through PublicSys.InfMsg; the caller still decides the return
        /// value.
        /// </summary>
        private void ChkRet(String A1)
        {
            PublicSys.InfMsg(A1);
        }


        /// <summary>
        /// 尝试检查即将发送的参数
        /// </summary>
        /// <returns>True通过检查，False未通过检查</returns>
        public override bool TryCheckTJ(ref string AHint)
        {
            bool Result = false;
            // An index of -1 means no mode is selected. This is checked before the numeric fields,
            // so only the first failing field is reported in AHint.
            if (cbbMode.SelectedIndex < 0)
            {
                AHint = GetLabelHint(lblMode) + "," + TAppPublic.C_Error;
                return Result;
            }
            Double iValue = GetEdtValue(edtStepV);
            String s1;

            // 范围
            if (!RangeConfig.InRangeV(iValue, out s1))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblStepV), s1);
                return Result;
            }

            iValue = GetEdtValue(edtStepTime);
            if (!RangeConfig.InRangeMPPTStepTime(iValue, out s1))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblStepTime), s1);
                return Result;
            }

            // AHint is left unchanged when every check passes.
            return true;
        }

        /// <summary>
        /// Shows or hides the whole result group; the labels keep their text either way.
        /// </summary>
        public override void PutVisibleZHRet(bool AValue)
        {
            this.grpZHRet.Visible = AValue;
        }
        #endregion public method

        #region Private Method

        /// <summary>
        /// 清除显示在小界面上的结果显示。
        /// </summary>
        private void ClearResult()
        {
            lblZHRet1.Text = "";
            lblZHRet1B.Text = "";
            lblZHRet2.Text = "";
            lblZHRet2B.Text = "";
            lblZHRet3.Text = "";
            lblZHRet3B.Text = "";
            lblZHRet4.Text = "";
            lblZHRet4B.Text = "";
            lblZHRet5.Text = "";
            lblZHRet5B.Text = "";
        }


        /// <summary>
        /// 获取测量返回值，改变界面上显示
        /// </summary>
        /// <param name="AObj">获取结果</param>
        private void GetResult(TRXTimeSlice AObj)
        {
            string s1, s2;

            // Each index from 1 to 5 yields a caption and a value. For example, if DTRet(3)
            // returns "X" and "1.2", lblZHRet3 shows "X:" and lblZHRet3B shows "1.2".
            FChl.DTRet(1, out s1, out s2);
            lblZHRet1.Text = s1 + ":";
            lblZHRet1B.Text = s2;

            FChl.DTRet(2, out s1, out s2);
            lblZHRet2.Text = s1 + ":";
            lblZHRet2B.Text = s2;

            FChl.DTRet(3, out s1, out s2);
            lblZHRet3.Text = s1 + ":";
            lblZHRet3B.Text = s2;

            FChl.DTRet(4, out s1, out s2);
            lblZHRet4.Text = s1 + ":";
            lblZHRet4B.Text = s2;

            FChl.DTRet(5, out s1, out s2);
            lblZHRet5.Text = s1 + ":";
            lblZHRet5B.Text = s2;
        }
        
        #endregion private method

        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, while base.Dispose is called in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFMPPT));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.cbbMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblMode = new DevExpress.XtraEditors.LabelControl();
            this.edtStepV = new DevExpress.XtraEditors.TextEdit();
            this.lblStepV = new DevExpress.XtraEditors.LabelControl();
            this.edtStepTime = new DevExpress.XtraEditors.TextEdit();
            this.lblStepTime = new DevExpress.XtraEditors.LabelControl();
            this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
            this.lblZHRet5 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet5B = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet4 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet4B = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet3 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet3B = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet2 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet2B = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet1 = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRet1B = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.cbbMode);
            this.pnlWork.Controls.Add(this.lblMode);
            this.pnlWork.Controls.Add(this.edtStepV);
            this.pnlWork.Controls.Add(this.lblStepV);
            this.pnlWork.Controls.Add(this.edtStepTime);
            this.pnlWork.Controls.Add(this.lblStepTime);
            this.pnlWork.Controls.Add(this.grpZHRet);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // cbbMode
            // 
            resources.ApplyResources(this.cbbMode, "cbbMode");
            this.cbbMode.Name = "cbbMode";
            this.cbbMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbMode.Properties.Buttons"))))});
            this.cbbMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // lblMode
            // 
            resources.ApplyResources(this.lblMode, "lblMode");
            this.lblMode.Name = "lblMode";
            // 
            // edtStepV
            // 
            resources.ApplyResources(this.edtStepV, "edtStepV");
            this.edtStepV.Name = "edtStepV";
            // 
            // lblStepV
            // 
            resources.ApplyResources(this.lblStepV, "lblStepV");
            this.lblStepV.Name = "lblStepV";
            // 
            // edtStepTime
            // 
            resources.ApplyResources(this.edtStepTime, "edtStepTime");
            this.edtStepTime.Name = "edtStepTime";
            // 
            // lblStepTime
            // 
            resources.ApplyResources(this.lblStepTime, "lblStepTime");
            this.lblStepTime.Name = "lblStepTime";
            // 
            // grpZHRet
            // 
            this.grpZHRet.Controls.Add(this.lblZHRet5);
            this.grpZHRet.Controls.Add(this.lblZHRet5B);
            this.grpZHRet.Controls.Add(this.lblZHRet4);
            this.grpZHRet.Controls.Add(this.lblZHRet4B);
            this.grpZHRet.Controls.Add(this.lblZHRet3);
            this.grpZHRet.Controls.Add(this.lblZHRet3B);
            this.grpZHRet.Controls.Add(this.lblZHRet2);
            this.grpZHRet.Controls.Add(this.lblZHRet2B);
            this.grpZHRet.Controls.Add(this.lblZHRet1);
            this.grpZHRet.Controls.Add(this.lblZHRet1B);
            resources.ApplyResources(this.grpZHRet, "grpZHRet");
            this.grpZHRet.Name = "grpZHRet";
            // 
            // lblZHRet5
            // 
            resources.ApplyResources(this.lblZHRet5, "lblZHRet5");
            this.lblZHRet5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet5.Appearance.Font")));
            this.lblZHRet5.Appearance.Options.UseFont = true;
            this.lblZHRet5.Name = "lblZHRet5";
            // 
            // lblZHRet5B
            // 
            resources.ApplyResources(this.lblZHRet5B, "lblZHRet5B");
            this.lblZHRet5B.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet5B.Appearance.Font")));
            this.lblZHRet5B.Appearance.Options.UseFont = true;
            this.lblZHRet5B.Appearance.Options.UseTextOptions = true;
            this.lblZHRet5B.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblZHRet5B.Name = "lblZHRet5B";
            // 
            // lblZHRet4
            // 
            resources.ApplyResources(this.lblZHRet4, "lblZHRet4");
            this.lblZHRet4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet4.Appearance.Font")));
            this.lblZHRet4.Appearance.Options.UseFont = true;
            this.lblZHRet4.Name = "lblZHRet4";
            // 
            // lblZHRet4B
            // 
            resources.ApplyResources(this.lblZHRet4B, "lblZHRet4B");
            this.lblZHRet4B.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet4B.Appearance.Font")));
            this.lblZHRet4B.Appearance.Options.UseFont = true;
            this.lblZHRet4B.Appearance.Options.UseTextOptions = true;
            this.lblZHRet4B.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblZHRet4B.Name = "lblZHRet4B";
            // 
            // lblZHRet3
            // 
            resources.ApplyResources(this.lblZHRet3, "lblZHRet3");
            this.lblZHRet3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet3.Appearance.Font")));
            this.lblZHRet3.Appearance.Options.UseFont = true;
            this.lblZHRet3.Name = "lblZHRet3";
            // 
            // lblZHRet3B
            // 
            resources.ApplyResources(this.lblZHRet3B, "lblZHRet3B");
            this.lblZHRet3B.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet3B.Appearance.Font")));
            this.lblZHRet3B.Appearance.Options.UseFont = true;
            this.lblZHRet3B.Appearance.Options.UseTextOptions = true;
            this.lblZHRet3B.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblZHRet3B.Name = "lblZHRet3B";
            // 
            // lblZHRet2
            // 
            resources.ApplyResources(this.lblZHRet2, "lblZHRet2");
            this.lblZHRet2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet2.Appearance.Font")));
            this.lblZHRet2.Appearance.Options.UseFont = true;
            this.lblZHRet2.Name = "lblZHRet2";
            // 
            // lblZHRet2B
            // 
            resources.ApplyResources(this.lblZHRet2B, "lblZHRet2B");
            this.lblZHRet2B.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet2B.Appearance.Font")));
            this.lblZHRet2B.Appearance.Options.UseFont = true;
            this.lblZHRet2B.Appearance.Options.UseTextOptions = true;
            this.lblZHRet2B.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblZHRet2B.Name = "lblZHRet2B";
            // 
            // lblZHRet1
            // 
            resources.ApplyResources(this.lblZHRet1, "lblZHRet1");
            this.lblZHRet1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet1.Appearance.Font")));
            this.lblZHRet1.Appearance.Options.UseFont = true;
            this.lblZHRet1.Name = "lblZHRet1";
            // 
            // lblZHRet1B
            // 
            resources.ApplyResources(this.lblZHRet1B, "lblZHRet1B");
            this.lblZHRet1B.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet1B.Appearance.Font")));
            this.lblZHRet1B.Appearance.Options.UseFont = true;
            this.lblZHRet1B.Appearance.Options.UseTextOptions = true;
            this.lblZHRet1B.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblZHRet1B.Name = "lblZHRet1B";
            // 
            // FrameMFMPPT
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Name = "FrameMFMPPT";
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.grpZHRet.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion Windows 窗体设计器生成的代码

        #region private defines
        private IContainer components;
        private Panel pnlWork;
        private DevExpress.XtraEditors.TextEdit edtStepTime;
        private DevExpress.XtraEditors.TextEdit edtStepV;
        private DevExpress.XtraEditors.LabelControl lblStepTime;
        private DevExpress.XtraEditors.LabelControl lblStepV;
        private DevExpress.XtraEditors.GroupControl grpZHRet;
        private DevExpress.XtraEditors.LabelControl lblZHRet1B;
        private DevExpress.XtraEditors.ComboBoxEdit cbbMode;
        private DevExpress.XtraEditors.LabelControl lblMode;
        /// <summary>
        /// The numbered labels hold the captions, and the B labels hold the values, set far-aligned
        /// in InitializeComponent.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblZHRet5;
        private DevExpress.XtraEditors.LabelControl lblZHRet5B;
        private DevExpress.XtraEditors.LabelControl lblZHRet4;
        private DevExpress.XtraEditors.LabelControl lblZHRet4B;
        private DevExpress.XtraEditors.LabelControl lblZHRet3;
        private DevExpress.XtraEditors.LabelControl lblZHRet3B;
        private DevExpress.XtraEditors.LabelControl lblZHRet2;
        private DevExpress.XtraEditors.LabelControl lblZHRet2B;
        private DevExpress.XtraEditors.LabelControl lblZHRet1;
        #endregion private defines

    }
}
