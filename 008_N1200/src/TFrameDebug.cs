/*
 * A debug panel with two actions. One posts the text in edtLOG to the main log through
 * TWXLogItem.PostMainLog. The other sets the shared CPub.G_DebugInfo.MNTXError flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace N1200
{
    public class TFrameDebug : CPub.TCustomFrameDebugV2
    {
        IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnDebugTXErr;
        private System.Windows.Forms.TextBox edtLOG;
        private DevExpress.XtraEditors.SimpleButton btnSendLOG;

        public TFrameDebug()
        {
            InitializeComponent();
        }

        private void btnSendLOG_Click(object sender, EventArgs e)
        {
            // Whatever is in the box is posted, including empty text. The designer fills it with
            // "Test".
            FenveDor.TWXLogItem.PostMainLog(edtLOG.Text);
        }

        /// <summary>
        /// The next poll (THostReadData.ReadData) fails once as if the line were cut.
        /// </summary>
        private void btnDebugTXErr_Click(object sender, EventArgs e)
        {
            // This only sets the global flag to true. Nothing in this frame ever clears it.
            CPub.G_DebugInfo.MNTXError = true;
        }

        #region ......Designer代码......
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
            this.btnDebugTXErr = new DevExpress.XtraEditors.SimpleButton();
            this.edtLOG = new System.Windows.Forms.TextBox();
            this.btnSendLOG = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btnDebugTXErr
            // 
            this.btnDebugTXErr.Location = new System.Drawing.Point(28, 78);
            this.btnDebugTXErr.Name = "btnDebugTXErr";
            this.btnDebugTXErr.Size = new System.Drawing.Size(190, 23);
            this.btnDebugTXErr.TabIndex = 5;
            this.btnDebugTXErr.Text = "通讯断开调试";
            this.btnDebugTXErr.Click += new System.EventHandler(this.btnDebugTXErr_Click);
            // 
            // edtLOG
            // 
            this.edtLOG.Location = new System.Drawing.Point(118, 36);
            this.edtLOG.Name = "edtLOG";
            this.edtLOG.Size = new System.Drawing.Size(100, 21);
            this.edtLOG.TabIndex = 4;
            this.edtLOG.Text = "Test";
            // 
            // btnSendLOG
            // 
            this.btnSendLOG.Location = new System.Drawing.Point(28, 33);
            this.btnSendLOG.Name = "btnSendLOG";
            this.btnSendLOG.Size = new System.Drawing.Size(75, 24);
            this.btnSendLOG.TabIndex = 3;
            this.btnSendLOG.Text = "发送LOG";
            this.btnSendLOG.Click += new System.EventHandler(this.btnSendLOG_Click);
            // 
            // TFrameDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnDebugTXErr);
            this.Controls.Add(this.edtLOG);
            this.Controls.Add(this.btnSendLOG);
            this.Name = "TFrameDebug";
            this.Size = new System.Drawing.Size(723, 365);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
