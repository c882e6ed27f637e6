/*
 * Two dialogs set a device channel's main-function parameters: a base dialog that runs the load
 * and send sequence, and a charge-mode dialog that fills in its hooks for registers 30, 31 and 32.
 * PutMF must be called before PutChl, because the charge form fixes its register numbers in PutMF
 * and PutChl reads those registers. PutChl loads the channel list and fills the editors from the
 * first channel through LoadRangeList, MgrData(true) and ReadValueRange. OK and Apply call PutOK.
 * PutOK validates with CheckTJ, then sends the mode and PutCmd to every channel inside one
 * BeginCmd/EndCmd bracket, copies the editor values back with MgrData(false), and only then starts
 * the checked channels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FenveDor;
using CPub;
using CPubBattery.APIInstrument;
using CPubBattery;
using DevExpress.XtraEditors;
using IXSATRA.Host;

namespace IXSATRA.UIHost
{
    /// <summary>
    /// 主功能模版参数设置窗口
    /// </summary>
    internal class FormCustomMF : TCustomDlgFormV2, IFormMF
    {

        /// <summary>
        /// 通道列表
        /// </summary>
        TChlPageList FChlList;


        /// <summary>
        /// 模式
        /// </summary>
        TDevModeFunc FMF;


        /// <summary>
        /// 可见端口名
        /// </summary>
        protected Boolean FVisiblePortName;

        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Creates a new instance of the FormCustomMF class.
        /// </summary>
        public FormCustomMF()
        {
            InitializeComponent();
            // Set after InitializeComponent so the localized caption replaces the designer text;
            // PutChl later appends the channel caption to this Text.
            this.Name = "FormCustomMF";
            this.Text = LangMRs.FormCustomMF_Text;

            // The list is created here so ChlList and PutChl never meet a null list; PutChl clears
            // and refills it instead of replacing it.
            FChlList = new TChlPageList();
        }


        /// <summary>
        /// Gets the chl list.
        /// </summary>
        public TChlPageList ChlList
        {
            get
            {
                return FChlList;
            }
        }


        /// <summary>
        /// Gets the MF.
        /// </summary>
        public TDevModeFunc MF
        {
            get
            {
                return FMF;
            }
        }

        /// <summary>
        /// Puts the MF.
        /// </summary>
        /// <param name="AMF">The MF.</param>
        public virtual void PutMF(TDevModeFunc AMF)
        {
            // Overrides call this first so FMF is set before they set up labels; PutOK later sends
            // FMF to every channel that is not running.
            FMF = AMF;
        }


        /// <summary>
        /// Gets or sets the visible port name.
        /// </summary>
        /// <value>
        /// The visible port name.
        /// </value>
        public virtual Boolean VisiblePortName
        {
            get
            {
                return FVisiblePortName;
            }

            set
            {
                FVisiblePortName = value;
            }
        }


        #region 主功能设置加载动态范围等取值


        /// <summary>
        /// Puts the CHL.
        /// </summary>
        /// <param name="AChl">A CHL.</param>
        /// <param name="AList">A List.</param>
        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            // If both arguments are given, AList wins, because the second block clears the list
            // again; if both are null, the list keeps its previous contents.
            if(AChl != null )
            {
                FChlList.Clear();
                FChlList.Add( AChl );
            }
            if(AList != null )
            {
                FChlList.Clear();
                FChlList.AddRange( AList );
            }

            // Only a single channel adds its caption to the title; with two or more channels the
            // title stays unchanged.
            if (FChlList.Count == 1)
            {
                this.Text = this.Text + "[" + this.FChlList[0].DevID.GetCaption() + "]"; 
            }

            // All loading uses only the first channel, so with several channels the dialog shows
            // the first channel's values, and PutOK writes those same values to every channel.
            if (FChlList.Count > 0)
            {
                // 设置动态下拉框项
                LoadRangeList(FChlList[0]  );

                // 从通道读取参数值
                MgrData(true , FChlList[0]);

                // 检查当前保存参数值是否超出范围
                if (!G_AppGlobal.IsRSKJCode)
                {
                    // When IsRSKJCode is set, the editors keep the stored values that MgrData just
                    // read; otherwise values read from the device can overwrite them.
                    ReadValueRange(FChlList[0]);
                }
            }
        }


        /// <summary>
        /// Loads the range list.
        /// </summary>
        /// <param name="AChl">A CHL.<see cref="TChlPage" /></param>
        protected virtual void LoadRangeList(TChlPage AChl)
        {
        }


        /// <summary>
        /// Mgrs the data.
        /// </summary>
        /// <param name="ARead">if set to <c>true</c> [A read].</param>
        /// <param name="AChl">A CHL.</param>
        protected virtual void MgrData(Boolean ARead, TChlPage AChl)
        {
        }


        /// <summary>
        /// Reads the value range.
        /// </summary>
        /// <param name="AChl">A CHL.<see cref="TChlPage" /></param>
        protected virtual void ReadValueRange(TChlPage AChl)
        {
        }


        #endregion


        #region 主功能下发


        /// <summary>
        /// Checks the tj.
        /// </summary>
        /// <returns>
        /// The tj.
        /// </returns>
        protected virtual Boolean CheckTJ()
        {
            // By default everything passes, so PutOK goes straight on to sending.
            return true;
        }


        /// <summary>
        /// Puts the CMD.
        /// </summary>
        /// <param name="AChl">A CHL.</param>
        /// <param name="AErrStr">A Errstr.</param>
        /// <returns>
        /// The CMD.
        /// </returns>
        protected virtual Boolean PutCmd(TChlPage AChl, ref String AErrStr)
        {
            // The base returns false, so a form that does not override this makes PutOK show an
            // error for the first channel and stop.
            return false;
        }


        /// <summary>
        /// Puts the OK.
        /// </summary>
        /// <returns>
        /// The OK.
        /// </returns>
        protected Boolean PutOK()
        {
            // Stays false on every early exit, so callers such as btnOK_Click keep the dialog
            // open.
            Boolean lResult = false;
            if (!CheckTJ())
            {
                return lResult;
            }

            // All channel writes share one command bracket; the finally block calls EndCmd on
            // every path, including the early returns inside the loop and exceptions.
            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                for (int iChlIndex = 0; iChlIndex < FChlList.Count; iChlIndex++)
                {
                    TChlPage lChlObj = FChlList[iChlIndex];

                    // 模式设置
                    if (!lChlObj.IsON)
                    {
                        // The mode is sent only to channels that are not running; a failure
                        // returns false without a message, leaves earlier channels already
                        // written, and skips the start loop.
                        lResult = lChlObj.HostChl.PutModeFunc(FMF);
                        if (!lResult)
                        {
                            return lResult;
                        }
                    }

                    // 写主功能参数到通道
                    String lStr = "";
                    // lStr receives PutCmd's error text, which is shown under the device caption
                    // before stopping.
                    lResult = PutCmd(lChlObj, ref lStr);
                    if (!lResult)
                    {
                        PublicSys.InfMsg(lChlObj.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + lStr );
                        return lResult;
                    }

                    // 界面数据 -> 通道数据
                    MgrData(false, lChlObj);
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }


            // 开始或停止通道
            // 注意，必须命令完成后，在启动通道，否则引起命令的时序变化
            for (int i = 0; i < FChlList.Count; i++)
            {
                // ChkON was copied from the checkbox by MgrData(false) in the loop above, so
                // channels start only after every channel's writes succeeded.
                if (FChlList[i].ChkON)
                {
                    FChlList[i].StartTest();
                }
            }

            // 主功能更新后自动保存数据库
            FIsUpdate = true;

            // Reached only when every channel accepted both the mode and the parameters.
            return true;
        }

        #endregion


        #region 主功能窗口公共事件


        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        protected void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open on failure, so the user can correct the input and retry.
            if (PutOK())
            {
                Close();
            }
        }


        protected void btnApply_Click(object sender, EventArgs e)
        {
            // Apply ignores the result and always leaves the dialog open.
            PutOK();
        }


        #endregion


        #region 编辑框取值/赋值


        /// <summary>
        /// 取编辑框值
        /// </summary>
        /// <param name="ACtrl">编辑框</param>
        /// <returns>成功返回编辑值, 失败返回-99</returns>
        public double GetEdtValue(TextEdit ACtrl)
        {
            // -99 marks a failed read, so callers that reject values below zero also reject empty
            // or non-numeric text.
            return TAppDevExpress.GetEdtValue(ACtrl, -99);
        }

       public int GetEdtValueInt(TextEdit ACtrl)
        {
            // Same -99 failure value as GetEdtValue, as an integer.
            return TAppDevExpress.GetEdtValueInt(ACtrl, -99);
        }

        /// <summary>
        /// 设置编辑框值
        /// </summary>
        /// <param name="AValue">值</param>
        /// <param name="ACtrl">编辑控件</param>
        /// <param name="dXsw">小数位数, 默认 -1=编辑器配置的> 0=使用指定的小数位数</param>
        public void PutEditValue(double AValue, TextEdit ACtrl, int dXsw = -1)
        {
            // With dXsw = -1 the editor's own decimal setting applies; ReadValueRange passes 2 to
            // show two decimals.
            TAppDevExpress.PutEditValue(AValue, ACtrl, dXsw);
        }

        #endregion


        DialogResult IFormMF.ShowDialog()
        {
            // An explicit interface member forwards to Form.ShowDialog, so code holding only
            // IFormMF can open the dialog modally.
            return this.ShowDialog();
        }


        #region 组件设计器自动生成代码
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormCustomMF
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(455, 485);
            this.Name = "FormCustomMF";
            this.Text = "主要功能模式";
            this.ResumeLayout(false);

        }

        #endregion
    }


    /// <summary>
    /// 充电模式功能参数设置窗口
    /// </summary>
    internal class FormMFCharge : FormCustomMF
    {
        /// <summary>
        /// 本地变量
        /// </summary>
        private int FRegSet30_f;

        /// <summary>
        /// Together with FRegSet30_f and FRegSet32_f, this holds a register number assigned in
        /// PutMF; all three are 0 until then, so any read or write before PutMF would address
        /// register 0.
        /// </summary>
        private int FRegSet31_f;

        private int FRegSet32_f;

        private System.ComponentModel.IContainer components;

        private SimpleButton btnOK;

        private SimpleButton btnCancel;

        private PanelControl pnlWork;

        private LabelControl lblReg31;

        private LabelControl lblReg30;

        private SimpleButton btnApply;

        private TextEdit edtReg30;

        private TextEdit edtReg31;

        private TextEdit edtReg32;

        private LabelControl lblReg32;

        private CheckEdit chkON;



        /// <summary>
        /// Creates a new instance of the FormMFCharge class.
        /// </summary>
        public FormMFCharge()
        {
            InitializeComponent();
            base.InitComponent();

            // The designer code creates the buttons without handlers; these lines route them to
            // the base class's cancel, OK and apply logic.
            btnCancel.Click += btnCancel_Click;
            btnOK.Click += btnOK_Click;
            btnApply.Click += btnApply_Click;
        }


        /// <summary>
        /// Puts the MF.
        /// </summary>
        /// <param name="AMF">The MF.<see cref="TDevModeFunc" /></param>
        public override void PutMF(TDevModeFunc AMF)
        {
            // Called first so FMF is stored before the labels and register numbers are set.
            base.PutMF(AMF);

            // 标签提示
            base.PutLabelHint();

            // 界面提示文字 与单位对应

            this.lblReg30.Text += G_AppGlobal.GetDWV(true);
            
            // The unit text is appended to the designer caption; GetLabelHint later uses these
            // labels to name the field in error messages.
            this.lblReg31.Text += G_AppGlobal.GetDWA(true);

            this.lblReg32.Text += G_AppGlobal.GetInRDW(true);

            // Each register number pairs with the editor and label of the same suffix, for example
            // edtReg30 with register 30.
            FRegSet30_f = 30;
            FRegSet31_f = 31;
            FRegSet32_f = 32;

        }


        /// <summary>
        /// 参数设置界面和通道设置数值交互
        /// </summary>
        /// <param name="ARead">true=读取, false=写入.</param>
        /// <param name="AChl">通道;. <see cref="TChlPage" /></param>
        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            // 通道功能设置
            if (ARead)
            {
                // Reading copies the channel's run flag into the checkbox; writing copies it back,
                // and PutOK then uses it to decide whether to call StartTest.
                this.chkON.Checked = AChl.ChkON;
            }
            else
            {
                AChl.ChkON = this.chkON.Checked;
            }
            


            // 参数设置
            if (ARead)
            {
                // Stored text is read with "0" as the default when absent, so a new channel shows
                // zeros.
                this.edtReg30.Text = AChl.INIMgr.ReadRegValue(FRegSet30_f, "0");
                this.edtReg31.Text = AChl.INIMgr.ReadRegValue(FRegSet31_f, "0");
                this.edtReg32.Text = AChl.INIMgr.ReadRegValue(FRegSet32_f, "0");
            }
            else
            {
                // The raw editor text is stored, not the parsed number that PutCmd sent to the
                // device.
                AChl.INIMgr.WriteRegValue(FRegSet30_f, this.edtReg30.Text);
                AChl.INIMgr.WriteRegValue(FRegSet31_f, this.edtReg31.Text);
                AChl.INIMgr.WriteRegValue(FRegSet32_f, this.edtReg32.Text);
            }
        }


        /// <summary>
        /// 从通道读取当前设置值
        /// </summary>
        /// <param name="AChl">通道.<see cref="TChlPage"/></param>  
        protected override void ReadValueRange(TChlPage AChl)
        {
            // 锁定端口
            AChl.HostChl.LockPort();
            try
            {
                // dVal is reused for all three reads; a failed read leaves that editor showing the
                // value MgrData loaded.
                double dVal;


                if (AChl.HostChl.ReadFloat(FRegSet30_f, out dVal))
                    PutEditValue(dVal, this.edtReg30, 2);

                if (AChl.HostChl.ReadFloat(FRegSet31_f, out dVal))
                    PutEditValue(dVal, this.edtReg31, 2);

                if (AChl.HostChl.ReadFloat(FRegSet32_f, out dVal))
                    PutEditValue(dVal, this.edtReg32, 2);
            }
            finally
            {
                // 解锁端口
                AChl.HostChl.UnlockPort();
            }
        }


        #region 主功能下发


        /// <summary>
        /// Checks the tj.
        /// </summary>
        /// <returns>
        /// The tj.
        /// </returns>
        protected override Boolean CheckTJ()
        {
            // Returned by each failed check so PutOK stops before sending anything.
            bool lResult = false;



            // Empty or non-numeric text gives -99 and a negative entry stays negative, so both are
            // rejected with the label's hint. For example, "-1" and "abc" both fail, while "0"
            // passes.
            if (TAppDevExpress.GetEdtValue(this.edtReg30, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(this.lblReg30) + "," + TAppPublic.C_Error);
                return lResult;
            }

            if (TAppDevExpress.GetEdtValue(this.edtReg31, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(this.lblReg31) + "," + TAppPublic.C_Error);
                return lResult;
            }

            if (TAppDevExpress.GetEdtValue(this.edtReg32, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(this.lblReg32) + "," + TAppPublic.C_Error);
                return lResult;
            }

            return true;
        }


        /// <summary>
        /// 设置通道参数
        /// </summary>
        /// <param name="AChl">通道</param>
        /// <param name="AErrStr">失败时返回错误提示字符串</param>
        /// <returns>成功返回true, 失败返回false</returns>
        protected override Boolean PutCmd(TChlPage AChl, ref String AErrStr)
        {
            // Stays false if WriteFloat throws, though the port is still unlocked in finally.
            bool lResult = false;

            // 锁定端口
            AChl.HostChl.LockPort();
            try
            {
                String lStr;



                // CheckTJ has already rejected negative input, so the value written is zero or
                // more; the first failing register stops the sequence, and registers already
                // written keep their new values.
                lResult = AChl.HostChl.WriteFloat(FRegSet30_f, TAppDevExpress.GetEdtValue( this.edtReg30 , -99 ), out lStr);
                if (!lResult)
                {
                    // The label hint names the field, and lStr adds the device's own error text on
                    // the next line.
                    AErrStr = GetLabelHint(this.lblReg30) + PubTypes.NewLines + lStr;
                    return lResult;
                }


                
                lResult = AChl.HostChl.WriteFloat(FRegSet31_f, TAppDevExpress.GetEdtValue(this.edtReg31, -99), out lStr );
                if (!lResult)
                {
                    AErrStr = GetLabelHint(this.lblReg31) + PubTypes.NewLines + lStr;
                    return lResult;
                }


                lResult = AChl.HostChl.WriteFloat(FRegSet32_f, TAppDevExpress.GetEdtValue(this.edtReg32, -99), out lStr);
                if (!lResult)
                {
                    AErrStr = GetLabelHint(this.lblReg32) + PubTypes.NewLines + lStr;
                    return lResult;
                }

                // Reached only when all three register writes succeed.
                lResult = true;
            }
            finally
            {
                // 解锁端口
                AChl.HostChl.UnlockPort();
            }

            // Returned after the port is unlocked, so the lock never outlives this call.
            return lResult;
        }
        #endregion

        #region 组件设计器自动生成代码
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFCharge));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtReg32 = new DevExpress.XtraEditors.TextEdit();
            this.lblReg32 = new DevExpress.XtraEditors.LabelControl();
            this.edtReg30 = new DevExpress.XtraEditors.TextEdit();
            this.lblReg30 = new DevExpress.XtraEditors.LabelControl();
            this.edtReg31 = new DevExpress.XtraEditors.TextEdit();
            this.lblReg31 = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.chkON = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg30.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg31.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkON.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.chkON);
            this.pnlWork.Controls.Add(this.edtReg32);
            this.pnlWork.Controls.Add(this.lblReg32);
            this.pnlWork.Controls.Add(this.edtReg30);
            this.pnlWork.Controls.Add(this.lblReg30);
            this.pnlWork.Controls.Add(this.edtReg31);
            this.pnlWork.Controls.Add(this.lblReg31);
            this.pnlWork.Name = "pnlWork";
            // 
            // edtReg32
            // 
            resources.ApplyResources(this.edtReg32, "edtReg32");
            this.edtReg32.Name = "edtReg32";
            // 
            // lblReg32
            // 
            resources.ApplyResources(this.lblReg32, "lblReg32");
            this.lblReg32.Name = "lblReg32";
            // 
            // edtReg30
            // 
            resources.ApplyResources(this.edtReg30, "edtReg30");
            this.edtReg30.Name = "edtReg30";
            // 
            // lblReg30
            // 
            resources.ApplyResources(this.lblReg30, "lblReg30");
            this.lblReg30.Name = "lblReg30";
            // 
            // edtReg31
            // 
            resources.ApplyResources(this.edtReg31, "edtReg31");
            this.edtReg31.Name = "edtReg31";
            // 
            // lblReg31
            // 
            resources.ApplyResources(this.lblReg31, "lblReg31");
            this.lblReg31.Name = "lblReg31";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            // 
            // chkON
            // 
            resources.ApplyResources(this.chkON, "chkON");
            this.chkON.Name = "chkON";
            this.chkON.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            // 
            // FormMFCharge
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFCharge";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg30.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtReg31.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkON.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
