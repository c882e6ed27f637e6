/*
 * Sets one delay choice for one or more channels. Five radio buttons are paired by position with
 * the numbers in FKeyValues. PutChl stores the channels and checks the button whose number matches
 * the first channel's TestDelayVal. OK and Apply go through PutOK, which checks that a button is
 * chosen and writes its number to register FRegZT on each channel inside one BeginCmd/EndCmd
 * bracket, stopping at the first channel that fails. Only a full pass sets FIsUpdate, and only OK
 * closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CSTX;
using CPub;
using CPubBattery;
using IXSATRA.Host;
using FenveDor;

namespace IXSATRA.UIHost
{
	internal class FormMFTestDelay : TCustomDlgFormV2
    {
        TChlPageList FChlList = null;
        List<int> FKeyValues;
        List<RadioButton> FKeyBtns;

        private System.ComponentModel.IContainer components;
        #region 控件定义
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.GroupControl rgSW;
        private System.Windows.Forms.RadioButton rb5;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        #endregion

        public FormMFTestDelay()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
            PutLabelHint();

            // Must exist before InitButton runs, since _SetChkValue appends to it.
            FKeyValues = new List<int>();
            // The order here matches the order in which InitButton assigns numbers, so index i in
            // FKeyBtns and FKeyValues refers to the same button.
            FKeyBtns = new List<RadioButton> { rb1, rb2, rb3, rb4, rb5 };
            InitButton();

            //高级测试
            FRegZT = 90;
        }

        //高级测试
        int FRegZT;

        public void InitButton()
        {
            _SetChkValue(rb1, LangMRs.MFTestDelay1, 0);
            _SetChkValue(rb2, LangMRs.MFTestDelay2, 1);
            _SetChkValue(rb3, LangMRs.MFTestDelay3, 4);
            _SetChkValue(rb4, LangMRs.MFTestDelay4, 8);
            _SetChkValue(rb5, LangMRs.MFTestDelay5, 96);
        }

        void _SetChkValue(RadioButton ACtrl, string ACaption, int AKeyValue)
        {
            ACtrl.Text = ACaption;
            FKeyValues.Add(AKeyValue);
            // Tag holds the button's index into FKeyValues; rb3, for example, gets Tag 2 and
            // number 4.
            ACtrl.Tag = FKeyValues.Count - 1;
        }

        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            if (AChl != null)
            {
                FChlList.Clear();
                FChlList.Add(AChl);
            }

            // A non-null AList replaces whatever AChl put in, so when both are given only the list
            // is used.
            if (AList != null)
            {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }

            //可独立设置标题
            if (FChlList.Count == 1)
                this.Text = Text + "[" + (FChlList[0]).DevID.GetCaption() + "]";

            // With several channels, only the first one's stored value decides which button starts
            // checked.
            if (FChlList.Count > 0)
            {
                MgrData(true, FChlList[0]);
            }
        }

        protected void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                int val = AChl.CapData.TestDelayVal;

                // A value not found in FKeyValues falls back to index 0 and checks rb1; a stored 8
                // finds index 3 and checks rb4.
                int index = 0;
                for (int i = 0; i < FKeyValues.Count; i++)
                {
                    if (FKeyValues[i] == val)
                    {
                        index = i;
                        break;
                    }
                }
                FKeyBtns[index].Checked = true;
            }
        }

        /// <summary>
        /// Returns 0 when no button is checked, which is also rb1's number, so PutOK relies on
        /// CheckTJ to tell the two apart.
        /// </summary>
        int GetKGValue()
		{
			int result = 0;
			for (int i = 0; i < FKeyBtns.Count; i++)
            {
                if (FKeyBtns[i].Checked)
				{
                    result = FKeyValues[i];
					break;
				}
			}
			return result;
		}

        bool CheckTJ()
        {
            bool result = false;
            bool ok = false;
            for (int i = 0; i < FKeyBtns.Count; i++)
            {
                if (FKeyBtns[i].Checked)
                {
                    ok = true;
                    break;
                }
            }
            if (!ok)
            {
                FenveDor.PublicSys.InfMsg(LangMRs.MFTestDelay_CheckTJ);
                return result;
            }

            return true;
        }

        bool PutCmd(int AValue, TChlPage AChl)
        {
            bool result = false;

            AChl.HostChl.LockPort();
            try
            {
                string errinfo;
                // The write's error text is not passed back; callers only see success or failure.
                result = AChl.HostChl.WriteInt(FRegZT, AValue, out errinfo);
                if (!result)
                {
                    return result;
                }
                result = true;
            }
            finally
            {
                // Runs on the early return as well, so the port is unlocked on every path.
                AChl.HostChl.UnlockPort();
            }
            return result;
        }

        bool PutOK()
        {
            bool result = false;

            int val = GetKGValue();

            if (!CheckTJ())
            {
                return result;
            }

            // EndCmd in the finally block runs even on the early return; channels earlier in the
            // list stay written when a later one fails.
            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    TChlPage chl = FChlList[i];
                    if (!PutCmd(val, chl))
                    {
                        FenveDor.PublicSys.InfMsg(chl.DevID.GetCaption() + TAppPublic.C_Error);
                        return result;
                    }
                    MgrData(false, chl);
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }

            FIsUpdate = true;
            return true;
        }

        void btnOK_Click(object sender, System.EventArgs e)
        {
            if (!PutOK()) return;

            this.Close();
        }

        void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Does the same work as OK but leaves the dialog open.
        /// </summary>
        void btnApply_Click(object sender, System.EventArgs e)
        {
            PutOK();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFTestDelay));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.rgSW = new DevExpress.XtraEditors.GroupControl();
            this.rb5 = new System.Windows.Forms.RadioButton();
            this.rb4 = new System.Windows.Forms.RadioButton();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.rgSW)).BeginInit();
            this.rgSW.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // rgSW
            // 
            resources.ApplyResources(this.rgSW, "rgSW");
            this.rgSW.Controls.Add(this.rb5);
            this.rgSW.Controls.Add(this.rb4);
            this.rgSW.Controls.Add(this.rb3);
            this.rgSW.Controls.Add(this.rb2);
            this.rgSW.Controls.Add(this.rb1);
            this.rgSW.Name = "rgSW";
            // 
            // rb5
            // 
            resources.ApplyResources(this.rb5, "rb5");
            this.rb5.Name = "rb5";
            this.rb5.TabStop = true;
            this.rb5.UseVisualStyleBackColor = true;
            // 
            // rb4
            // 
            resources.ApplyResources(this.rb4, "rb4");
            this.rb4.Name = "rb4";
            this.rb4.TabStop = true;
            this.rb4.UseVisualStyleBackColor = true;
            // 
            // rb3
            // 
            resources.ApplyResources(this.rb3, "rb3");
            this.rb3.Name = "rb3";
            this.rb3.TabStop = true;
            this.rb3.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            resources.ApplyResources(this.rb2, "rb2");
            this.rb2.Name = "rb2";
            this.rb2.TabStop = true;
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            resources.ApplyResources(this.rb1, "rb1");
            this.rb1.Name = "rb1";
            this.rb1.TabStop = true;
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // FormMFTestDelay
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.rgSW);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFTestDelay";
            ((System.ComponentModel.ISupportInitialize)(this.rgSW)).EndInit();
            this.rgSW.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
