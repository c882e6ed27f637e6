/*
 * Dialog that edits one instrument clock value: the constructor loads it from TAppPublic; btnOK
 * validates it, writes it back, sets FIsUpdate and closes. Cancel closes without writing.
 */
using CPub;
using CPub.LangV2;
using FenveDor;
using System;
using System.Text;
using System.Windows.Forms;

namespace N3410.Config
{
	internal partial class FormConfigAdv : TCustomDlgFormV2
	{
		public FormConfigAdv()
		{
			InitializeComponent();
			base.PutLabelHint();
			//判断单位
			lblSleepCLK.Text = lblSleepCLK.Text + PubTypes.PutReplaceDWCaption("([TMS])", "");
			MgrData(true);
			// The editor is locked while the host is connected, but OK still writes back the value
			// loaded at open.
			if (G_AppGlobal.AfxHostObj.Connected)
			{
				edtSleepCLK.Enabled = false;
			}
		}

		void MgrData(bool ARead)
		{
			// Both branches end in AfxAppConfig.WriteCS, so opening the dialog also saves the
			// config file.
			if (ARead)
			{
				edtSleepCLK.Value = TAppPublic.GetSpeedCLK();
			}
			else
			{
				TAppPublic.PutSpeedCLK(Convert.ToInt32(edtSleepCLK.Value));
			}
			//保存数据
			AfxAppConfig.WriteCS();
		}
		bool CheckTJ()
		{
			bool LzResult;
			StringBuilder LzInfo;

			LzResult = false;
			LzInfo = new StringBuilder();
			// Only negative values are rejected; zero passes.
			if (edtSleepCLK.Value < 0)
			{
				LzInfo.AppendLine(base.GetLabelHint(lblSleepCLK));
				LzInfo.Append(TAppPublic.C_Error);
				PublicSys.InfMsg(LzInfo.ToString());
				return LzResult;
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
	}
}
