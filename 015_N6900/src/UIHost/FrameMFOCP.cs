/*
 * Edits and sends four device settings (an initial current, a current step, a JZDY voltage and a
 * step time) and shows one result value. PutModeFunc must run before the other overrides: it
 * refreshes label hints and units and assigns the register keys that MgrData, ReadValueRange and
 * PutCmd use for both the settings store and device access. TryCheckTJ checks the four inputs in
 * order, and PutCmd writes them and saves them only when every write succeeds. DoCapData updates
 * the single result label for capture slices of this frame's function.
 */
using N6900.APIInstrument;
using N6900.Host;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenveDor;

namespace N6900.UIHost
{

    /// <summary>
    /// 恒流过流保护
    /// </summary>
    internal class FrameMFOCP : FrameCustomMF
    {
        #region private define
        /// <summary>
        /// Register keys for the four settings. Each is 0 until PutModeFunc assigns it, so MgrData,
        /// ReadValueRange and PutCmd must not run before that.
        /// </summary>
        private int FRegInitI;
        private int FRegStepI;
        private int FRegJZDY;
        private int FRegStepTime;
        #endregion proctected define

        #region constructor&Destructor

      
        /// <summary>
        /// 恒流过流保护
        /// </summary>
        public FrameMFOCP() : base()
        {
            InitializeComponent();
            PutLabelHint();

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

            // Label hints are set again after base.PutModeFunc and before the unit tokens are put
            // into the captions.
            PutLabelHint();

            // Both current fields use ([A]), JZDY uses ([V]) and the step time uses ([TS]).
            lblInitI.Text = PubTypes.PutReplaceDWCaption(lblInitI.Text, "([A])");
            lblStepI.Text = PubTypes.PutReplaceDWCaption(lblStepI.Text, "([A])");
            lblJZDY.Text = PubTypes.PutReplaceDWCaption(lblJZDY.Text, "([V])");
            lblStepTime.Text = PubTypes.PutReplaceDWCaption(lblStepTime.Text, "([TS])");


            // Key order differs from field order: the step time is 124 and JZDY is 125. The same
            // keys serve both the store and the device.
            FRegInitI = 122;
            FRegStepI = 123;
            FRegStepTime = 124;
            FRegJZDY = 125;
        }

        /// <summary>
        /// 读取或写入当前功能设置数据
        /// <param name="ARead">True为读取，False为写入。</param> 
        /// </summary>
        public override void MgrData(Boolean ARead)
        {
            // All four edits are read as text. "0" is passed as the default for the three value
            // fields and "10" for the step time.
            if (ARead)
            {
                // 读取配置
                edtInitI.Text = FChl.INIMgr.ReadRegValue(FRegInitI, "0");
                edtStepI.Text = FChl.INIMgr.ReadRegValue(FRegStepI, "0");
                edtJZDY.Text = FChl.INIMgr.ReadRegValue(FRegJZDY, "0");
                edtStepTime.Text = FChl.INIMgr.ReadRegValue(FRegStepTime, "10");
            }
            else
            {
                // 保存配置
                FChl.INIMgr.WriteRegValue(FRegInitI, edtInitI.Text);
                // The raw edit text is saved unparsed, so the next read restores exactly what was
                // typed.
                FChl.INIMgr.WriteRegValue(FRegStepI, edtStepI.Text);
                FChl.INIMgr.WriteRegValue(FRegJZDY, edtJZDY.Text);
                FChl.INIMgr.WriteRegValue(FRegStepTime, edtStepTime.Text);
            }
        }

        /// <summary>
        /// 根据功能读取出厂量程上下限(含设定值范围)
        /// </summary>
        public override void ReadValueRange()
        {
            Double v1 = 0;
            // Device values replace the edits; a failed read keeps the edit. The three current and
            // voltage fields use 2 decimals and the step time uses 1.
            if (ReadFloat(FRegInitI, out v1))
                PutEditValue(v1, edtInitI, 2);

            if (ReadFloat(FRegStepI, out v1))
                PutEditValue(v1, edtStepI, 2);

            if (ReadFloat(FRegJZDY, out v1))
                PutEditValue(v1, edtJZDY, 2);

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
            // Slices for other functions are dropped after the base class has handled them.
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

            // Writes go in the order initial current, current step, JZDY, step time and stop at
            // the first failure with a message. Values already written are not undone here.
            if (!WriteFloat(FRegInitI, GetEdtValue(edtInitI), out tmpS))
            {
                ChkRet(GetLabelHint(this.lblInitI) + PubTypes.NewLines + tmpS);
                return Result;
            }
            if (!WriteFloat(FRegStepI, GetEdtValue(edtStepI), out tmpS))
            {
                ChkRet(GetLabelHint(this.lblStepI) + PubTypes.NewLines + tmpS);
                return Result;
            }
            if (!WriteFloat(FRegJZDY, GetEdtValue(edtJZDY), out tmpS))
            {
                ChkRet(GetLabelHint(this.lblJZDY) + PubTypes.NewLines + tmpS);
                return Result;
            }

            if (!WriteFloat(FRegStepTime, GetEdtValue(edtStepTime), out tmpS))
            {
                ChkRet(GetLabelHint(this.lblStepTime) + PubTypes.NewLines + tmpS);
                return Result;
            }

            // The settings are saved only after all four writes have succeeded.
            MgrData(false);

            return true;
        }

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
            // Checks run in the same order as the writes, and the first failure alone fills AHint.
            // On success AHint is left as it was.
            bool Result = false;
 
            // 初值
            double iValue = GetEdtValue(edtInitI);
            String s1;

            // 范围
            if (!InRangeSetI(iValue, out s1))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblInitI), s1);
                return Result;
            }

            // 步进量
            iValue = GetEdtValue(edtStepI);
            // The current step is held to the same limits as the initial current, through
            // InRangeSetI.
            if (!InRangeSetI(iValue, out s1))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblStepI), s1);
                return Result;
            }

            // 极值电压
            iValue = GetEdtValue(edtJZDY);
            // JZDY is checked against the general voltage range.
            if (!RangeConfig.InRangeV(iValue, out s1))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblJZDY), s1);
                return Result;
            }

            // 步进时间
            iValue = GetEdtValue(edtStepTime);
            // The step time has its own range, RangeConfig.InRangeOCPStepTime.
            if (!RangeConfig.InRangeOCPStepTime(iValue, out s1))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblStepTime), s1);
                return Result;
            }

            return true;
        }

        /// <summary>
        /// Passes only when MF equals TDevModeFunc.OCP and RangeConfig.InRangeA accepts the value.
        /// When MF differs, InRangeA is never called, so AErr stays "" and the hint carries the
        /// label with no range text.
        /// </summary>
        private bool InRangeSetI(double AValue, out string AErr)
        {
            AErr = "";
            if ((this.MF == TDevModeFunc.OCP) && (RangeConfig.InRangeA(AValue, out AErr)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Toggles the whole result group without clearing its label.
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
            // Only the one result label exists here, so clearing it blanks the whole result
            // display.
            lblZHRet.Text = "";
        }


        /// <summary>
        /// 获取测量返回值，改变界面上显示
        /// </summary>
        /// <param name="AObj">获取结果</param>
        private void GetResult(TRXTimeSlice AObj)
        {
            string stmp, s1;
            // Only the second output of DTRet(1) is shown; the first lands in stmp and is not
            // used.
            FChl.DTRet(1, out stmp, out s1);
            lblZHRet.Text = s1;
        }
        #endregion private method

        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose; base.Dispose always runs.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFOCP));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.edtStepTime = new DevExpress.XtraEditors.TextEdit();
            this.lblStepTime = new DevExpress.XtraEditors.LabelControl();
            this.edtInitI = new DevExpress.XtraEditors.TextEdit();
            this.lblInitI = new DevExpress.XtraEditors.LabelControl();
            this.edtJZDY = new DevExpress.XtraEditors.TextEdit();
            this.lblJZDY = new DevExpress.XtraEditors.LabelControl();
            this.edtStepI = new DevExpress.XtraEditors.TextEdit();
            this.lblStepI = new DevExpress.XtraEditors.LabelControl();
            this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
            this.lblZHRet = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtInitI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtJZDY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.edtStepTime);
            this.pnlWork.Controls.Add(this.lblStepTime);
            this.pnlWork.Controls.Add(this.edtInitI);
            this.pnlWork.Controls.Add(this.lblInitI);
            this.pnlWork.Controls.Add(this.edtJZDY);
            this.pnlWork.Controls.Add(this.lblJZDY);
            this.pnlWork.Controls.Add(this.edtStepI);
            this.pnlWork.Controls.Add(this.lblStepI);
            this.pnlWork.Controls.Add(this.grpZHRet);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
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
            // edtInitI
            // 
            resources.ApplyResources(this.edtInitI, "edtInitI");
            this.edtInitI.Name = "edtInitI";
            // 
            // lblInitI
            // 
            resources.ApplyResources(this.lblInitI, "lblInitI");
            this.lblInitI.Name = "lblInitI";
            // 
            // edtJZDY
            // 
            resources.ApplyResources(this.edtJZDY, "edtJZDY");
            this.edtJZDY.Name = "edtJZDY";
            // 
            // lblJZDY
            // 
            resources.ApplyResources(this.lblJZDY, "lblJZDY");
            this.lblJZDY.Name = "lblJZDY";
            // 
            // edtStepI
            // 
            resources.ApplyResources(this.edtStepI, "edtStepI");
            this.edtStepI.Name = "edtStepI";
            // 
            // lblStepI
            // 
            resources.ApplyResources(this.lblStepI, "lblStepI");
            this.lblStepI.Name = "lblStepI";
            // 
            // grpZHRet
            // 
            this.grpZHRet.Controls.Add(this.lblZHRet);
            resources.ApplyResources(this.grpZHRet, "grpZHRet");
            this.grpZHRet.Name = "grpZHRet";
            // 
            // lblZHRet
            // 
            resources.ApplyResources(this.lblZHRet, "lblZHRet");
            this.lblZHRet.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRet.Appearance.Font")));
            this.lblZHRet.Appearance.Options.UseFont = true;
            this.lblZHRet.Appearance.Options.UseTextOptions = true;
            this.lblZHRet.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblZHRet.Name = "lblZHRet";
            // 
            // FrameMFOCP
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Name = "FrameMFOCP";
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtInitI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtJZDY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStepI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion Windows 窗体设计器生成的代码

        #region private defines
        private IContainer components;
        private Panel pnlWork;
        private DevExpress.XtraEditors.TextEdit edtJZDY;
        private DevExpress.XtraEditors.LabelControl lblJZDY;
        private DevExpress.XtraEditors.TextEdit edtStepI;
        private DevExpress.XtraEditors.TextEdit edtInitI;
        private DevExpress.XtraEditors.LabelControl lblStepI;
        private DevExpress.XtraEditors.LabelControl lblInitI;
        private DevExpress.XtraEditors.GroupControl grpZHRet;
        /// <summary>
        /// The single result label, centred in InitializeComponent and filled by GetResult.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblZHRet;
        private DevExpress.XtraEditors.TextEdit edtStepTime;
        private DevExpress.XtraEditors.LabelControl lblStepTime;
        #endregion private defines
    }
}
