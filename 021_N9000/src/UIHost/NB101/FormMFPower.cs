/*
 * Edits one power-module setting set for NB101 channels: a range choice, a voltage, two current
 * values, an optional resistance value and an on flag. PutMF assigns the register numbers and unit
 * labels, and LoadRangeList fills the range combo alongside a parallel list of device codes.
 * MgrData moves values between the controls and a channel's saved INI registers. ReadValueRange
 * pulls live values from the device, CheckTJ validates the edits, and PutCmd writes them while the
 * channel's port is locked. The resistance field is shown, read, checked and written only when the
 * channel's register map enables it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using CSTX;
using CPub;
using CPubBattery;
using N9000.Host;
using FenveDor;
using CPubBattery.APIInstrument;
using System.Collections.Generic;

namespace N9000.UIHost.NB101
{
	internal class FormMFPower : FormCustomMF
	{
		/// <summary>
		/// Register numbers for the range and set values; they stay zero until PutMF assigns them,
		/// so the FRegRange &gt; 0 tests in MgrData and ReadValueRange skip the range until then.
		/// </summary>
		int FRegRange; 
		int FRegSetV_f;
		int FRegSetAOut_f; 
		int FRegSetAIn_f; 
		int FRegSetR_f; 

		/// <summary>
		/// Device range codes in the same order as the combo's items, so cbbRange.SelectedIndex
		/// indexes this list; selecting the second item sends FRangeList[1] to the device.
		/// </summary>
		List<int> FRangeList;
        
		private System.ComponentModel.IContainer components;
		#region 控件定义
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.PanelControl pnlWork;
		private DevExpress.XtraEditors.LabelControl lblSetAIn;
		private DevExpress.XtraEditors.LabelControl lblSetV;
        private DevExpress.XtraEditors.SimpleButton btnApply;
		private DevExpress.XtraEditors.TextEdit edtSetV;
		private DevExpress.XtraEditors.TextEdit edtSetAIn;
		private DevExpress.XtraEditors.ComboBoxEdit cbbRange;
		private DevExpress.XtraEditors.LabelControl lblRange;

        private DevExpress.XtraEditors.TextEdit edtSetR;
        private DevExpress.XtraEditors.LabelControl lblSetR;
        private DevExpress.XtraEditors.TextEdit edtSetAOut;
        private DevExpress.XtraEditors.LabelControl lblSetAOut;
        private DevExpress.XtraEditors.CheckEdit chkON;
        /// <summary>
        /// Set only when MgrData reads a channel; until then it is false, so the resistance field
        /// is skipped by reads, checks and writes.
        /// </summary>
        private bool FVisibleSetR = false;
        #endregion

        public FormMFPower()
        {
            InitializeComponent();
            InitComponent();

            //Control按钮
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);

            FRangeList = new List<int>();
        }

		protected override void LoadRangeList(TChlPageNB101 AChl)
		{
			// Both lists are cleared together so that combo positions and FRangeList entries stay
			// aligned after a reload.
			FRangeList.Clear();
			cbbRange.Properties.Items.Clear();

            TStringList source = new TStringList();
            // The channel fills the caption list and the code list in one call; the last argument
            // tells it whether more than one channel is being edited.
            AChl.HostChl.LoadDLRangeTwo(source, FRangeList, ChlList.Count > 1);

			for (int i = 0; i < source.Count; i++)
			{
				cbbRange.Properties.Items.Add(source[i]);
			}
		}

		public override void PutMF(TDevModeFunc AMF)
		{
			base.PutMF(AMF);
            PutLabelHint();	

            // Each label gets its unit text appended to whatever caption it already has.
            this.lblRange.Text = this.lblRange.Text + G_AppGlobal.GetDWA(true);
            this.lblSetV.Text = this.lblSetV.Text + G_AppGlobal.GetDWV(true);
            this.lblSetAIn.Text = this.lblSetAIn.Text + G_AppGlobal.GetDWA(true);
            this.lblSetAOut.Text = this.lblSetAOut.Text + G_AppGlobal.GetDWA(true);
			this.lblSetR.Text = this.lblSetR.Text + G_AppGlobal.GetInRDW(true);
			//Power模块
			//供电电压\电流设定
			FRegRange = 2204;
			// These register numbers are the ones MgrData, ReadValueRange and PutCmd address, so
			// they must be set before any of those run.
			FRegSetV_f = 2004;
			FRegSetAOut_f = 2005;
			FRegSetAIn_f = 2006;
            FRegSetR_f = 2008;
		}

        bool VisibleSetR
        {
            get
            {
                return FVisibleSetR;
            }
        }

		protected override void MgrData(bool ARead, TChlPageNB101 AChl)
		{
			// ARead true copies a channel's saved state into the controls, and false copies the
			// controls back into the channel, so one method serves both load and save.
			if (ARead)
			{
				chkON.Checked = AChl.ChkON;
			}
			else
			{
				AChl.ChkON = chkON.Checked;
			}
            if (ARead)
            {
                // The resistance field's visibility follows the channel's register map, and this
                // same flag then gates ReadValueRange, CheckTJ and PutCmd.
                FVisibleSetR = AChl.HostChl.RegAddrPZ.EnabledPowerSetR;
                edtSetR.Visible = FVisibleSetR;
                lblSetR.Visible = FVisibleSetR;
            }
			if (FRegRange > 0)
			{
				//量程
				if (ARead)
				{
					// The saved range index defaults to the last combo item, so with three items
					// and nothing saved, index 2 is selected.
					cbbRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegRange, cbbRange.Properties.Items.Count - 1);
				}
				else
				{
					AChl.INIMgr.WriteRegValue(FRegRange, cbbRange.SelectedIndex);
				}
			}

			if (ARead)
			{
				//电压
				edtSetV.Text = AChl.INIMgr.ReadRegValue(FRegSetV_f, "0");
				edtSetAIn.Text = AChl.INIMgr.ReadRegValue(FRegSetAIn_f, "0");
                edtSetAOut.Text = AChl.INIMgr.ReadRegValue(FRegSetAOut_f, "0");
                edtSetR.Text = AChl.INIMgr.ReadRegValue(FRegSetR_f, "0");
			}
			else
			{
				// Edit text is stored as typed, without parsing; only CheckTJ validates it.
				AChl.INIMgr.WriteRegValue(FRegSetV_f, edtSetV.Text);
				AChl.INIMgr.WriteRegValue(FRegSetAIn_f, edtSetAIn.Text);
                AChl.INIMgr.WriteRegValue(FRegSetAOut_f, edtSetAOut.Text);
                AChl.INIMgr.WriteRegValue(FRegSetR_f, edtSetR.Text);
			}
		}

        protected override void ReadValueRange(TChlPageNB101 AChl)
        {
            // All device reads happen while the port is locked, and finally releases the lock even
            // if a read throws.
            AChl.HostChl.LockPort();
            try
            {
                if (FRegRange > 0)
                {
                    int rangevalue;
                    // A failed read keeps the saved value in its edit or combo.
                    bool ok = AChl.HostChl.ReadInt(FRegRange, out rangevalue);
                    // A code that is not in FRangeList gives -1, which clears the combo selection
                    // when the read succeeded.
                    int v = FRangeList.IndexOf(rangevalue);
                    if (ok) cbbRange.SelectedIndex = v;
                }

                double val;
                // Each value replaces its edit only on a successful read; the last argument is 4
                // for voltage and 2 for the currents and resistance.
                if (AChl.HostChl.ReadFloat(FRegSetV_f, out val))
                    TAppDevExpress.PutEditValue(val, edtSetV, 4);
                if (AChl.HostChl.ReadFloat(FRegSetAIn_f, out val))
                    TAppDevExpress.PutEditValue(val, edtSetAIn, 2);
                if (AChl.HostChl.ReadFloat(FRegSetAOut_f, out val))
                    TAppDevExpress.PutEditValue(val, edtSetAOut, 2);
                if (VisibleSetR)
                {
                    if (AChl.HostChl.ReadFloat(FRegSetR_f, out val))
                        TAppDevExpress.PutEditValue(val, edtSetR, 2);
                }
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

		protected override bool CheckTJ()
		{
			bool result = false;
            // With range checking turned off in the app config, every edit is accepted without a
            // message.
            if (CPubBattery.Config.AfxAppConfig.DisableChkRange)
                return true;
			// Checks run in the order voltage, range selection, input current, output current,
			// then resistance; the first failure shows a message naming its label and returns
			// false.
			double val = TAppDevExpress.GetEdtValue(edtSetV, -99);
			string str;

			//量程校验
			if (!RangeConfig.InRangeV(val, out str))
			{
				FenveDor.PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetV), str));
				return result;
			}
			// A hidden range combo needs no selection.
			if (cbbRange.Visible && (cbbRange.SelectedIndex < 0))
			{
				FenveDor.PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblRange), ""));
				return result;
			}
			val = TAppDevExpress.GetEdtValue(edtSetAIn, -99);
			if (!RangeConfig.InRangeA(val, out str))
			{
				FenveDor.PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetAIn), str));
				return result;
			}
            val = TAppDevExpress.GetEdtValue(edtSetAOut, -99);
            if (!RangeConfig.InRangeA(val, out str))
            {
                FenveDor.PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetAOut), str));
                return result;
            }
            if (VisibleSetR)
            {
                val = TAppDevExpress.GetEdtValue(edtSetR, -99);
                if (!RangeConfig.InRangeR(val, out str))
                {
                    FenveDor.PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetR), str));
                    return result;
                }
            }
            return true;
        }
		protected override bool PutCmd(TChlPageNB101 AChl, ref string AErrStr)
		{
            bool result = false;
			AChl.HostChl.LockPort();
			try
			{
                // Writes go in the order voltage, range, output current, input current, then
                // resistance; the first failure puts the field's label and error into AErrStr and
                // returns false, and finally still unlocks the port.
                string errinfo;
				//电压-电流设定
                result = AChl.HostChl.WriteFloat(FRegSetV_f, TAppDevExpress.GetEdtValue(edtSetV, -99), out errinfo);
				if (!result)
				{
                    AErrStr = GetLabelHint(lblSetV) + PubTypes.NewLines + errinfo;
					return result;
				}

                //量程
                if (cbbRange.Visible && cbbRange.Enabled)
				{
					// Only a visible and enabled combo sends its code, and a failure here reports
					// the generic error string instead of errinfo.
					int nval = (int)FRangeList[cbbRange.SelectedIndex];
					result = AChl.HostChl.WriteInt(FRegRange, nval, out errinfo);
					if (!result)
					{
                        AErrStr = GetLabelHint(lblRange) + PubTypes.NewLines + TAppPublic.C_Error;
						return result;
					}
				}

                result = AChl.HostChl.WriteFloat(FRegSetAOut_f, TAppDevExpress.GetEdtValue(this.edtSetAOut, -99), out errinfo);
                if (!result)
				{
                    AErrStr = GetLabelHint(lblSetAOut) + PubTypes.NewLines + errinfo;
					return result;
				}
                result = AChl.HostChl.WriteFloat(FRegSetAIn_f, TAppDevExpress.GetEdtValue(this.edtSetAIn, -99), out errinfo);
                if (!result)
                {
                    AErrStr = GetLabelHint(lblSetAIn) + PubTypes.NewLines + errinfo;
                    return result;
                }

                if (VisibleSetR)
                {
                    result = AChl.HostChl.WriteFloat(FRegSetR_f, TAppDevExpress.GetEdtValue(this.edtSetR, -99), out errinfo);
                    if (!result)
                    {
                        AErrStr = GetLabelHint(lblSetR) + PubTypes.NewLines + errinfo;
                        return result;
                    }
                }
                //关闭过功率保护
                AChl.HostChl.WriteInt(2007, 0);
                // Registers 2007 and 2010 are written with zero and their results are not checked;
                // this happens only after every set value was accepted.
                AChl.HostChl.WriteInt(2010, 0);

                AChl.HostChl.MNObj.VValue = TAppDevExpress.GetEdtValue(edtSetV, -99);// 设置电压改变采样
                // MNObj takes the voltage and input current edit values only after every checked
                // write succeeded.
                AChl.HostChl.MNObj.AValue = TAppDevExpress.GetEdtValue(edtSetAIn, -99);
				result = true;
			}
			finally
			{
				AChl.HostChl.UnlockPort();
			}
			return result;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFPower));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtSetR = new DevExpress.XtraEditors.TextEdit();
            this.lblSetR = new DevExpress.XtraEditors.LabelControl();
            this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRange = new DevExpress.XtraEditors.LabelControl();
            this.edtSetV = new DevExpress.XtraEditors.TextEdit();
            this.lblSetV = new DevExpress.XtraEditors.LabelControl();
            this.edtSetAIn = new DevExpress.XtraEditors.TextEdit();
            this.lblSetAIn = new DevExpress.XtraEditors.LabelControl();
            this.edtSetAOut = new DevExpress.XtraEditors.TextEdit();
            this.lblSetAOut = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.chkON = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetAIn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetAOut.Properties)).BeginInit();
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
            this.pnlWork.Controls.Add(this.edtSetR);
            this.pnlWork.Controls.Add(this.lblSetR);
            this.pnlWork.Controls.Add(this.cbbRange);
            this.pnlWork.Controls.Add(this.lblRange);
            this.pnlWork.Controls.Add(this.edtSetV);
            this.pnlWork.Controls.Add(this.lblSetV);
            this.pnlWork.Controls.Add(this.edtSetAIn);
            this.pnlWork.Controls.Add(this.lblSetAIn);
            this.pnlWork.Controls.Add(this.edtSetAOut);
            this.pnlWork.Controls.Add(this.lblSetAOut);
            this.pnlWork.Name = "pnlWork";
            // 
            // edtSetR
            // 
            resources.ApplyResources(this.edtSetR, "edtSetR");
            this.edtSetR.Name = "edtSetR";
            // 
            // lblSetR
            // 
            resources.ApplyResources(this.lblSetR, "lblSetR");
            this.lblSetR.Name = "lblSetR";
            // 
            // cbbRange
            // 
            resources.ApplyResources(this.cbbRange, "cbbRange");
            this.cbbRange.Name = "cbbRange";
            this.cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbRange.Properties.Buttons"))))});
            this.cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
            // 
            // edtSetV
            // 
            resources.ApplyResources(this.edtSetV, "edtSetV");
            this.edtSetV.Name = "edtSetV";
            // 
            // lblSetV
            // 
            resources.ApplyResources(this.lblSetV, "lblSetV");
            this.lblSetV.Name = "lblSetV";
            // 
            // edtSetAIn
            // 
            resources.ApplyResources(this.edtSetAIn, "edtSetAIn");
            this.edtSetAIn.Name = "edtSetAIn";
            // 
            // lblSetAIn
            // 
            resources.ApplyResources(this.lblSetAIn, "lblSetAIn");
            this.lblSetAIn.Name = "lblSetAIn";
            // 
            // edtSetAOut
            // 
            resources.ApplyResources(this.edtSetAOut, "edtSetAOut");
            this.edtSetAOut.Name = "edtSetAOut";
            // 
            // lblSetAOut
            // 
            resources.ApplyResources(this.lblSetAOut, "lblSetAOut");
            this.lblSetAOut.Name = "lblSetAOut";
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
            this.chkON.Properties.Caption = resources.GetString("chkON.Properties.Caption");
            // 
            // FormMFPower
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFPower";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetAIn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetAOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkON.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
