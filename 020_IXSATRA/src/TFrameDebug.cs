/*
 * Each button copies a typed current or voltage value into G_DebugInfo and raises the matching NG
 * flag, or raises the communication-failure flag alone. The typed texts are written to the ini
 * file when a button is pressed and read back in the constructor, so the boxes keep their last
 * values across runs.
 */
using System;
using System.Windows.Forms;

using CPub;
using FenveDor;

namespace IXSATRA
{
    /// <summary>
    /// Debug panel that forces failed current or voltage judgements, or one failed capture
    /// (THostChl.ReadData); the entered values are remembered in the "FrameDebug" section of the
    /// ini file.
    /// </summary>
    public class TFrameDebug : TCustomFrameDebugV2
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl grpZHRet;
        private DevExpress.XtraEditors.SimpleButton btnMNZHRetV;
        private DevExpress.XtraEditors.TextEdit edtMNZHRetV;
        private DevExpress.XtraEditors.SimpleButton btnMNZHRetA;
        private DevExpress.XtraEditors.TextEdit edtMNZHRetA;
        private DevExpress.XtraEditors.SimpleButton btnMNTXError;

        public TFrameDebug()
        {
            InitializeComponent();
            // The current box uses key NGDZValueI and the voltage box uses NGDZValueU. Both boxes
            // show "0" when the key is absent.
            edtMNZHRetA.Text = ReadStr("NGDZValueI", "0");
            edtMNZHRetV.Text = ReadStr("NGDZValueU", "0");
        }

        private void WriteStr(string AKey, string AValue)
        {
            PublicSys.WriteIniStr("FrameDebug", AKey, AValue);
        }

        private string ReadStr(string AKey, string AValue = "")
        {
            return PublicSys.ReadIniStr("FrameDebug", AKey, AValue);
        }

        private void btnMNZHRetA_Click(object sender, EventArgs e)
        {
            // StrToFloatDef falls back to 0 for text it cannot parse, but the raw text is what
            // gets saved. For example, "abc" sets NGDZValueI to 0 and still reloads as "abc".
            G_DebugInfo.NGDZValueI = PublicSys.StrToFloatDef(edtMNZHRetA.Text, 0);
            G_DebugInfo.MNIsNGI = true;
            WriteStr("NGDZValueI", edtMNZHRetA.Text);
        }

        private void btnMNZHRetV_Click(object sender, EventArgs e)
        {
            G_DebugInfo.NGDZValueV = PublicSys.StrToFloatDef(edtMNZHRetV.Text, 0);
            G_DebugInfo.MNIsNGV = true;
            // The key must stay NGDZValueU so that it matches the read in the constructor, even
            // though the field is NGDZValueV.
            WriteStr("NGDZValueU", edtMNZHRetV.Text);
        }

        private void btnMNTXError_Click(object sender, EventArgs e)
        {
            // Only the flag is set here: no value is taken and nothing is written to the ini file.
            G_DebugInfo.MNTXError = true;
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
            this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
            this.btnMNZHRetV = new DevExpress.XtraEditors.SimpleButton();
            this.edtMNZHRetV = new DevExpress.XtraEditors.TextEdit();
            this.btnMNZHRetA = new DevExpress.XtraEditors.SimpleButton();
            this.edtMNZHRetA = new DevExpress.XtraEditors.TextEdit();
            this.btnMNTXError = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtMNZHRetV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMNZHRetA.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpZHRet
            // 
            this.grpZHRet.Controls.Add(this.btnMNZHRetV);
            this.grpZHRet.Controls.Add(this.edtMNZHRetV);
            this.grpZHRet.Controls.Add(this.btnMNZHRetA);
            this.grpZHRet.Controls.Add(this.edtMNZHRetA);
            this.grpZHRet.Location = new System.Drawing.Point(19, 16);
            this.grpZHRet.Name = "grpZHRet";
            this.grpZHRet.Padding = new System.Windows.Forms.Padding(3);
            this.grpZHRet.Size = new System.Drawing.Size(200, 234);
            this.grpZHRet.TabIndex = 1;
            this.grpZHRet.Text = "电压、电流判定";
            // 
            // btnMNZHRetV
            // 
            this.btnMNZHRetV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMNZHRetV.Location = new System.Drawing.Point(130, 85);
            this.btnMNZHRetV.Name = "btnMNZHRetV";
            this.btnMNZHRetV.Size = new System.Drawing.Size(64, 24);
            this.btnMNZHRetV.TabIndex = 4;
            this.btnMNZHRetV.Text = "NG电压";
            this.btnMNZHRetV.Click += new System.EventHandler(this.btnMNZHRetV_Click);
            // 
            // edtMNZHRetV
            // 
            this.edtMNZHRetV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtMNZHRetV.Location = new System.Drawing.Point(6, 86);
            this.edtMNZHRetV.Name = "edtMNZHRetV";
            this.edtMNZHRetV.Size = new System.Drawing.Size(117, 20);
            this.edtMNZHRetV.TabIndex = 3;
            // 
            // btnMNZHRetA
            // 
            this.btnMNZHRetA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMNZHRetA.Location = new System.Drawing.Point(130, 38);
            this.btnMNZHRetA.Name = "btnMNZHRetA";
            this.btnMNZHRetA.Size = new System.Drawing.Size(64, 24);
            this.btnMNZHRetA.TabIndex = 2;
            this.btnMNZHRetA.Text = "NG电流";
            this.btnMNZHRetA.Click += new System.EventHandler(this.btnMNZHRetA_Click);
            // 
            // edtMNZHRetA
            // 
            this.edtMNZHRetA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtMNZHRetA.Location = new System.Drawing.Point(6, 40);
            this.edtMNZHRetA.Name = "edtMNZHRetA";
            this.edtMNZHRetA.Size = new System.Drawing.Size(117, 20);
            this.edtMNZHRetA.TabIndex = 0;
            // 
            // btnMNTXError
            // 
            this.btnMNTXError.Location = new System.Drawing.Point(19, 262);
            this.btnMNTXError.Name = "btnMNTXError";
            this.btnMNTXError.Size = new System.Drawing.Size(200, 24);
            this.btnMNTXError.TabIndex = 2;
            this.btnMNTXError.Text = "模拟通讯失败";
            this.btnMNTXError.Click += new System.EventHandler(this.btnMNTXError_Click);
            // 
            // TFrameDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpZHRet);
            this.Controls.Add(this.btnMNTXError);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "TFrameDebug";
            this.Size = new System.Drawing.Size(574, 498);
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtMNZHRetV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMNZHRetA.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
