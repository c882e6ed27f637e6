/*
 * A settings dialog that edits registers 4 and 6 on one or more channels. PutChl must be called
 * before the dialog is shown: it fills FChlList and loads the combo boxes from the first channel's
 * INIMgr. Each submit button writes the chosen value to every channel's port, stopping at the
 * first failed write. It then saves the combo index into every channel's INIMgr.
 */
using CPub;
using CSTX;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using N6140.APIInstrument;
using N6140.Host;
using FenveDor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace N6140.UIHost
{
	internal class FormDevOption : TCustomDlgFormV2, IFormMFInterface
	{
		private TChlPageList FChlList;

		private IContainer components = null;

		private SimpleButton btnCancel;

		private PanelControl pnlWork;

		private SimpleButton btnReg6;

		private ComboBoxEdit cbbReg6;

		private Label lblReg6;

		private SimpleButton btnReg4;

		private ComboBoxEdit cbbReg4;

		private Label lblReg4;

		public FormDevOption()
		{
			InitializeComponent();
			PutLabelHint();
			FChlList = new TChlPageList();
			InitList();
		}

		private void InitList()
		{
			cbbReg6.Properties.Items.Clear();
			cbbReg6.Properties.Items.Add("1(最快)");
			cbbReg6.Properties.Items.Add("2");
			cbbReg6.Properties.Items.Add("3(默认)");
			cbbReg6.Properties.Items.Add("4");
			cbbReg6.Properties.Items.Add("5(最慢)");
			cbbReg4.Properties.Items.Clear();
			cbbReg4.Properties.Items.Add("近端");
			cbbReg4.Properties.Items.Add("远端");
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ReadData(TChlPage AChl)
		{
			int regAddr = 4;
			// Missing values fall back to index 0 for register 4 and index 2, the third item, for
			// register 6.
			cbbReg4.SelectedIndex = AChl.INIMgr.ReadRegValueInt(regAddr, 0);
			regAddr = 6;
			cbbReg6.SelectedIndex = AChl.INIMgr.ReadRegValueInt(regAddr, 2);
		}

		private void WriteData(int ARegAddr, int ACtrlValue)
		{
			for (int i = 0; i < FChlList.Count; i++)
			{
				FChlList[i].INIMgr.WriteRegValue(ARegAddr, ACtrlValue);
			}
		}

		public void PutMF(TDevModeFunc AMF)
		{
		}

		public bool VisiblePortName { get; set; }

		public void PutChl(TChlPage AChl, TChlPageList AList)
		{
			// If both arguments are given, AList replaces the single channel, because it clears
			// the list again.
			if (AChl != null)
			{
				FChlList.Clear();
				FChlList.Add(AChl);
			}
			if (AList != null)
			{
				FChlList.Clear();
				FChlList.AddRange(AList);
			}
			if (FChlList.Count == 1)
			{
				// The caption gains the device name only for a single channel, and each call
				// appends it again.
				Text = Text + "[" + FChlList[0].DevID.GetCaption() + "]";
			}
			if (FChlList.Count > 0)
			{
				ReadData(FChlList[0]);
			}
		}

		private void _ChkRet(string ATitle, string ADesc = "")
		{
			string msg = ATitle + "," + TAppPublic.C_Error;
			if (!string.IsNullOrEmpty(ADesc))
			{
				msg = msg + PubTypes.NewLines + ADesc;
			}
			PublicSys.InfMsg(msg);
		}

		private void PutCmdListInt(int ARegAddr, int AValue, Label Albl)
		{
			for (int i = 0; i < FChlList.Count; i++)
			{
				TChlPage chl = FChlList[i];
				chl.HostChl.LockPort();
				try
				{
					string AErrorInfo = "";
					// The port stays locked for the whole write, and the finally block releases it
					// even when the loop breaks.
					if (!chl.HostChl.NTXPort.WriteInteger(ARegAddr, AValue, out AErrorInfo))
					{
						_ChkRet(GetLabelHint(Albl), AErrorInfo);
						break;
					}
				}
				finally
				{
					chl.HostChl.UnlockPort();
				}
			}
		}

		private void btnReg6_Click(object sender, EventArgs e)
		{
			// The device gets values 1 to 5, but INIMgr stores the 0-based index. Picking the
			// third item sends 3 and stores 2.
			int value = cbbReg6.SelectedIndex + 1;
			PutCmdListInt(6, value, lblReg6);
			WriteData(6, cbbReg6.SelectedIndex);
		}

		private void btnReg4_Click(object sender, EventArgs e)
		{
			// Register 4 sends the index unchanged, 0 or 1, so the device and INIMgr hold the same
			// value.
			PutCmdListInt(4, cbbReg4.SelectedIndex, lblReg4);
			WriteData(4, cbbReg4.SelectedIndex);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.pnlWork = new DevExpress.XtraEditors.PanelControl();
			this.btnReg4 = new DevExpress.XtraEditors.SimpleButton();
			this.cbbReg4 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblReg4 = new System.Windows.Forms.Label();
			this.btnReg6 = new DevExpress.XtraEditors.SimpleButton();
			this.cbbReg6 = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblReg6 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
			this.pnlWork.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbbReg4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbReg6.Properties)).BeginInit();
			this.SuspendLayout();
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(244, 199);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "关闭(&C)";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlWork.Controls.Add(this.btnReg4);
			this.pnlWork.Controls.Add(this.cbbReg4);
			this.pnlWork.Controls.Add(this.lblReg4);
			this.pnlWork.Controls.Add(this.btnReg6);
			this.pnlWork.Controls.Add(this.cbbReg6);
			this.pnlWork.Controls.Add(this.lblReg6);
			this.pnlWork.Location = new System.Drawing.Point(13, 10);
			this.pnlWork.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.pnlWork.Name = "pnlWork";
			this.pnlWork.Size = new System.Drawing.Size(306, 179);
			this.pnlWork.TabIndex = 0;
			this.btnReg4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnReg4.Location = new System.Drawing.Point(231, 78);
			this.btnReg4.Name = "btnReg4";
			this.btnReg4.Size = new System.Drawing.Size(60, 23);
			this.btnReg4.TabIndex = 20;
			this.btnReg4.Text = "提交";
			this.btnReg4.Click += new System.EventHandler(this.btnReg4_Click);
			this.cbbReg4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbbReg4.Location = new System.Drawing.Point(18, 79);
			this.cbbReg4.Margin = new System.Windows.Forms.Padding(2);
			this.cbbReg4.Name = "cbbReg4";
			this.cbbReg4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbbReg4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbbReg4.Size = new System.Drawing.Size(207, 20);
			this.cbbReg4.TabIndex = 19;
			this.lblReg4.Location = new System.Drawing.Point(18, 63);
			this.lblReg4.Name = "lblReg4";
			this.lblReg4.Size = new System.Drawing.Size(172, 14);
			this.lblReg4.TabIndex = 18;
			this.lblReg4.Text = "电压采样";
			this.btnReg6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnReg6.Location = new System.Drawing.Point(231, 28);
			this.btnReg6.Name = "btnReg6";
			this.btnReg6.Size = new System.Drawing.Size(60, 23);
			this.btnReg6.TabIndex = 17;
			this.btnReg6.Text = "提交";
			this.btnReg6.Click += new System.EventHandler(this.btnReg6_Click);
			this.cbbReg6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cbbReg6.Location = new System.Drawing.Point(18, 29);
			this.cbbReg6.Margin = new System.Windows.Forms.Padding(2);
			this.cbbReg6.Name = "cbbReg6";
			this.cbbReg6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbbReg6.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbbReg6.Size = new System.Drawing.Size(207, 20);
			this.cbbReg6.TabIndex = 16;
			this.lblReg6.Location = new System.Drawing.Point(18, 13);
			this.lblReg6.Name = "lblReg6";
			this.lblReg6.Size = new System.Drawing.Size(172, 14);
			this.lblReg6.TabIndex = 15;
			this.lblReg6.Text = "响应速度";
			this.Appearance.Options.UseFont = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.ClientSize = new System.Drawing.Size(330, 234);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.pnlWork);
			this.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.Name = "FormDevOption";
			this.Text = "设置";
			((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
			this.pnlWork.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbbReg4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbReg6.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		DialogResult IFormMFInterface.ShowDialog()
		{
			return ShowDialog();
		}
	}
}
