/*
 * Dialog that shows the text given to PutData in a read-only box and closes on OK.
 */
using System;
using System.Windows.Forms;

namespace N8330.UIHost {
	/// <summary>
	/// 设备版本信息 填充符
	/// </summary>
	internal partial class FormDevVerStr:CPub.TCustomDlgFormV2 {		
		public FormDevVerStr() {
			InitializeComponent();
		}

		private void btnOK_Click(object sender,EventArgs e) {
			this.Close();
		}

		public void PutData(string AValue) {
			edtInfo.Text=AValue;
		}
	}//~
}//~name
