/*
 * Edits the sampling interval. The constructor loads TAppPublic.GetSpeedCLK into the spin edit; OK
 * validates the value, writes it with PutSpeedCLK, sets FIsUpdate and closes, while Cancel closes
 * without writing.
 */
using CPub;
using FenveDor;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace N3918.Config
{
	/// <summary>
	/// 高级设置: 采样间隔(ms), 联机时不可修改
	/// </summary>
	internal class FormConfigAdv : TCustomDlgFormV2
	{
		private IContainer components;
		private LabelControl lblSleepCLK;
		private SpinEdit edtSleepCLK;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;

		public FormConfigAdv()
		{
			InitializeComponent();
			//判断单位
			lblSleepCLK.Text = lblSleepCLK.Text + PubTypes.PutReplaceDWCaption("([TMS])", "");
			PutLabelHint();
			MgrData(true);
			// While connected the value is shown but cannot be changed.
			if (G_AppGlobal.AfxHostObj.Connected)
			{
				edtSleepCLK.Enabled = false;
			}
		}

		void MgrData(bool ARead)
		{
			if (ARead)
			{
				edtSleepCLK.Value = TAppPublic.GetSpeedCLK();
			}
			else
			{
				// The spin edit holds whole numbers only, so the conversion drops no fraction.
				TAppPublic.PutSpeedCLK(Convert.ToInt32(edtSleepCLK.Value));
			}
		}

		bool CheckTJ()
		{
			// Only negatives are rejected, and zero passes.
			if (edtSleepCLK.Value < 0)
			{
				StringBuilder LzInfo = new StringBuilder();
				LzInfo.AppendLine(GetLabelHint(lblSleepCLK));
				LzInfo.Append(TAppPublic.C_Error);
				PublicSys.InfMsg(LzInfo.ToString());
				return false;
			}
			return true;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!CheckTJ())
			{
				return;
			}
			MgrData(false);
			FIsUpdate = true;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			lblSleepCLK = new LabelControl();
			edtSleepCLK = new SpinEdit();
			btnOK = new SimpleButton();
			btnCancel = new SimpleButton();
			SuspendLayout();
			// 
			// lblSleepCLK
			// 
			lblSleepCLK.Location = new System.Drawing.Point(15, 23);
			lblSleepCLK.Name = "lblSleepCLK";
			lblSleepCLK.Size = new System.Drawing.Size(110, 14);
			lblSleepCLK.Text = "采样间隔";
			// 
			// edtSleepCLK
			// 
			edtSleepCLK.Location = new System.Drawing.Point(135, 20);
			edtSleepCLK.Name = "edtSleepCLK";
			edtSleepCLK.Properties.IsFloatValue = false;
			edtSleepCLK.Size = new System.Drawing.Size(120, 20);
			edtSleepCLK.TabIndex = 0;
			// 
			// btnOK
			// 
			btnOK.Location = new System.Drawing.Point(99, 65);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(75, 25);
			btnOK.TabIndex = 1;
			btnOK.Text = "确定";
			btnOK.Click += new EventHandler(btnOK_Click);
			// 
			// btnCancel
			// 
			btnCancel.Location = new System.Drawing.Point(180, 65);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(75, 25);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "取消";
			btnCancel.Click += new EventHandler(btnCancel_Click);
			// 
			// FormConfigAdv
			// 
			ClientSize = new System.Drawing.Size(270, 100);
			Controls.Add(lblSleepCLK);
			Controls.Add(edtSleepCLK);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			Name = "FormConfigAdv";
			Text = "高级设置";
			ResumeLayout(false);
		}
	}
}
