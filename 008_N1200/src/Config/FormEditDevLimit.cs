/*
 * Dialog that edits one pair of low and high limits. Values move between a TDevLimitItem and the
 * two spin editors through UpdateToCtrl in either direction. OK sets the inherited FIsUpdate flag
 * before closing, and Cancel only closes, so that flag is what tells the two outcomes apart.
 */
using System;
using CPub;

namespace N1200.Config
{
    /// <summary>
    /// 批量修改底压上下限: edits the low and high limit that FormDevLimit copies to every row.
    /// </summary>
    internal class FormEditDevLimit : TCustomDlgFormV2
    {
        private DevExpress.XtraEditors.LabelControl lblLimitL;
        private DevExpress.XtraEditors.SpinEdit edtLimitL;
        private DevExpress.XtraEditors.LabelControl lblLimitH;
        private DevExpress.XtraEditors.SpinEdit edtLimitH;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public FormEditDevLimit()
        {
            InitializeComponent();
            // The unit text from GetDW is appended to both captions after InitializeComponent has
            // set their base text.
            lblLimitL.Text += G_AppGlobal.GetDW(true);
            lblLimitH.Text += G_AppGlobal.GetDW(true);
        }

        /// <summary>
        /// True copies the item's limits into the editors; false writes the editors back.
        /// </summary>
        public void UpdateToCtrl(TDevLimitItem AItem, bool AToCtrl)
        {
            if (AToCtrl)
            {
                // The item holds doubles and the spin editors hold decimals. Convert.ToDecimal
                // throws OverflowException for NaN, infinity or values beyond the decimal range.
                edtLimitL.Value = Convert.ToDecimal(AItem.LimitL);
                edtLimitH.Value = Convert.ToDecimal(AItem.LimitH);
            }
            else
            {
                // Writing back overwrites both limits even if only one editor was changed.
                AItem.LimitL = Convert.ToDouble(edtLimitL.Value);
                AItem.LimitH = Convert.ToDouble(edtLimitH.Value);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // FIsUpdate is set only here, so closing the window any other way leaves it unchanged.
            FIsUpdate = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblLimitL = new DevExpress.XtraEditors.LabelControl();
            this.edtLimitL = new DevExpress.XtraEditors.SpinEdit();
            this.lblLimitH = new DevExpress.XtraEditors.LabelControl();
            this.edtLimitH = new DevExpress.XtraEditors.SpinEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblLimitL.Location = new System.Drawing.Point(16, 19);
            this.lblLimitL.Name = "lblLimitL";
            this.lblLimitL.Text = "下限值";
            this.edtLimitL.Location = new System.Drawing.Point(110, 16);
            this.edtLimitL.Name = "edtLimitL";
            this.edtLimitL.Size = new System.Drawing.Size(120, 20);
            this.lblLimitH.Location = new System.Drawing.Point(16, 49);
            this.lblLimitH.Name = "lblLimitH";
            this.lblLimitH.Text = "上限值";
            this.edtLimitH.Location = new System.Drawing.Point(110, 46);
            this.edtLimitH.Name = "edtLimitH";
            this.edtLimitH.Size = new System.Drawing.Size(120, 20);
            this.btnOK.Location = new System.Drawing.Point(40, 86);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(130, 86);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(250, 124);
            this.Controls.Add(this.lblLimitL);
            this.Controls.Add(this.edtLimitL);
            this.Controls.Add(this.lblLimitH);
            this.Controls.Add(this.edtLimitH);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormEditDevLimit";
            this.Text = "批量修改值";
            this.ResumeLayout(false);
        }
    }
}
