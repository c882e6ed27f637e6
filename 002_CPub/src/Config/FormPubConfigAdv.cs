/*
 * Lets the user edit two application settings, the clock value in edtSleepCLK and the time-align
 * flag. Both are read from TAppPublic when the form loads and are written back only when OK passes
 * CheckTJ. The constructor sets VisibleTimeAlign to false, so a caller must set it to true after
 * construction and before Load for the checkbox to show and be filled.
 */
using System;
using DevExpress.XtraEditors.Controls;
using CPub.Config;
using FenveDor;
using CPub;
using System.Text;

namespace CPub.Config
{
	public partial class FormPubConfigAdv : TCustomDlgFormV2
	{
		private bool FEnabledEdit;

		private bool FVisibleTimeAlign;

		public FormPubConfigAdv()
			: base()
		{
			//The form initialization method.
			this.InitializeComponent();
			this.VisibleTimeAlign = false;
		}

		private void FormPubConfigAdv_Load(object sender, EventArgs e)
		{
			this.PutLabelHint();
			this.lblSleepCLK.Text = PubTypes.PutReplaceDWCaption(this.lblSleepCLK.Text, "([TMS])");
			this.MgrData(true);
		}

		public bool EnabledEdit
		{
			get
			{
				return FEnabledEdit;
			}
			set
			{
				FEnabledEdit = value;
				this.edtSleepCLK.Enabled = value;
			}
		}

		public bool VisibleTimeAlign
		{
			get
			{
				return FVisibleTimeAlign;
			}
			set
			{
				FVisibleTimeAlign = value;
				this.chkTimeAlign.Visible = value;
			}
		}
		// Procedures
		private void MgrData(bool ARead)
		{
			if (ARead)
			{
				this.edtSleepCLK.Value = TAppPublic.GetSpeedCLK();
				bool isEnabled = false;
				// While the checkbox is hidden it stays unchecked, so OK then writes false for the
				// time-align flag.
				if (this.VisibleTimeAlign)
				{
					isEnabled = TAppPublic.GetEnabledTimeAlign();
				}
				this.chkTimeAlign.Checked = isEnabled;
			}
			else
			{
				// Convert.ToInt32 turns the spin editor's decimal value into the integer that
				// PutSpeedCLK stores.
				TAppPublic.PutSpeedCLK(Convert.ToInt32(this.edtSleepCLK.Value));
				TAppPublic.PutEnabledTimeAlign(this.chkTimeAlign.Checked);
			}
		}

		private bool CheckTJ()
		{
			bool Result = false;
			StringBuilder S = new StringBuilder();
			// Zero passes. Only a negative value is refused, with the label's hint followed by the
			// error text.
			if (this.edtSleepCLK.Value < 0.0m)
			{
				S.AppendLine(this.GetLabelHint(this.lblSleepCLK));
				S.Append(TAppPublic.C_Error);
				PublicSys.InfMsg(S.ToString());
				return Result;
			}
			return true;
		}

		private void btnOK_Click(Object sender, EventArgs e)
		{
			if (!this.CheckTJ())
			{
				return;
			}
			this.MgrData(false);
			this.FIsUpdate = true;
			this.Close();
		}

		private void btnCancel_Click(Object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
