namespace N3410.UIHost
{
    partial class FrameDisplayItem
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameDisplayItem));
            this.pnlBak = new System.Windows.Forms.Panel();
            this.lblZT = new System.Windows.Forms.Label();
            this.lblON = new System.Windows.Forms.Label();
            this.lblOCP = new System.Windows.Forms.Label();
            this.pnlC1 = new DevExpress.XtraEditors.PanelControl();
            this.lblADW = new System.Windows.Forms.Label();
            this.lblAValue = new System.Windows.Forms.Label();
            this.lblVDW = new System.Windows.Forms.Label();
            this.lblVValue = new System.Windows.Forms.Label();
            this.pnlTXErr = new System.Windows.Forms.Panel();
            this.lblTXErr = new System.Windows.Forms.Label();
            this.lblModeFunc = new System.Windows.Forms.Label();
            this.lblOnTime = new System.Windows.Forms.Label();
            this.lblPDW = new System.Windows.Forms.Label();
            this.lblPValue = new System.Windows.Forms.Label();
            this.pnlBak.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlC1)).BeginInit();
            this.pnlC1.SuspendLayout();
            this.pnlTXErr.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBak
            // 
            this.pnlBak.BackColor = System.Drawing.Color.Black;
            this.pnlBak.Controls.Add(this.lblZT);
            this.pnlBak.Controls.Add(this.lblON);
            this.pnlBak.Controls.Add(this.lblOCP);
            this.pnlBak.Controls.Add(this.pnlC1);
            this.pnlBak.Controls.Add(this.pnlTXErr);
            this.pnlBak.Controls.Add(this.lblModeFunc);
            this.pnlBak.Controls.Add(this.lblOnTime);
            this.pnlBak.Controls.Add(this.lblPDW);
            this.pnlBak.Controls.Add(this.lblPValue);
            this.pnlBak.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.pnlBak, "pnlBak");
            this.pnlBak.Name = "pnlBak";
            // 
            // lblZT
            // 
            resources.ApplyResources(this.lblZT, "lblZT");
            this.lblZT.ForeColor = System.Drawing.Color.White;
            this.lblZT.Name = "lblZT";
            // 
            // lblON
            // 
            this.lblON.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.lblON, "lblON");
            this.lblON.ForeColor = System.Drawing.Color.Black;
            this.lblON.Name = "lblON";
            // 
            // lblOCP
            // 
            this.lblOCP.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblOCP, "lblOCP");
            this.lblOCP.ForeColor = System.Drawing.Color.Black;
            this.lblOCP.Name = "lblOCP";
            // 
            // pnlC1
            // 
            this.pnlC1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlC1.Controls.Add(this.lblADW);
            this.pnlC1.Controls.Add(this.lblAValue);
            this.pnlC1.Controls.Add(this.lblVDW);
            this.pnlC1.Controls.Add(this.lblVValue);
            resources.ApplyResources(this.pnlC1, "pnlC1");
            this.pnlC1.Name = "pnlC1";
            // 
            // lblADW
            // 
            resources.ApplyResources(this.lblADW, "lblADW");
            this.lblADW.ForeColor = System.Drawing.Color.Silver;
            this.lblADW.Name = "lblADW";
            // 
            // lblAValue
            // 
            resources.ApplyResources(this.lblAValue, "lblAValue");
            this.lblAValue.ForeColor = System.Drawing.Color.Silver;
            this.lblAValue.Name = "lblAValue";
            // 
            // lblVDW
            // 
            resources.ApplyResources(this.lblVDW, "lblVDW");
            this.lblVDW.ForeColor = System.Drawing.Color.Silver;
            this.lblVDW.Name = "lblVDW";
            // 
            // lblVValue
            // 
            resources.ApplyResources(this.lblVValue, "lblVValue");
            this.lblVValue.ForeColor = System.Drawing.Color.Silver;
            this.lblVValue.Name = "lblVValue";
            // 
            // pnlTXErr
            // 
            this.pnlTXErr.Controls.Add(this.lblTXErr);
            resources.ApplyResources(this.pnlTXErr, "pnlTXErr");
            this.pnlTXErr.Name = "pnlTXErr";
            // 
            // lblTXErr
            // 
            resources.ApplyResources(this.lblTXErr, "lblTXErr");
            this.lblTXErr.ForeColor = System.Drawing.Color.White;
            this.lblTXErr.Name = "lblTXErr";
            // 
            // lblModeFunc
            // 
            resources.ApplyResources(this.lblModeFunc, "lblModeFunc");
            this.lblModeFunc.ForeColor = System.Drawing.Color.Silver;
            this.lblModeFunc.Name = "lblModeFunc";
            // 
            // lblOnTime
            // 
            resources.ApplyResources(this.lblOnTime, "lblOnTime");
            this.lblOnTime.ForeColor = System.Drawing.Color.Silver;
            this.lblOnTime.Name = "lblOnTime";
            // 
            // lblPDW
            // 
            resources.ApplyResources(this.lblPDW, "lblPDW");
            this.lblPDW.ForeColor = System.Drawing.Color.Silver;
            this.lblPDW.Name = "lblPDW";
            // 
            // lblPValue
            // 
            resources.ApplyResources(this.lblPValue, "lblPValue");
            this.lblPValue.ForeColor = System.Drawing.Color.Yellow;
            this.lblPValue.Name = "lblPValue";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.pnlBak);
            this.Name = "FrameDisplayItem";
            this.pnlBak.ResumeLayout(false);
            this.pnlBak.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlC1)).EndInit();
            this.pnlC1.ResumeLayout(false);
            this.pnlC1.PerformLayout();
            this.pnlTXErr.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblModeFunc;
        private System.Windows.Forms.Label lblOnTime;
        private System.Windows.Forms.Label lblPDW;
        private System.Windows.Forms.Label lblPValue;
        private System.Windows.Forms.Panel pnlTXErr;
        private System.Windows.Forms.Label lblTXErr;

        private System.Windows.Forms.Panel pnlBak;
        private DevExpress.XtraEditors.PanelControl pnlC1;
        private System.Windows.Forms.Label lblADW;
        private System.Windows.Forms.Label lblAValue;
        private System.Windows.Forms.Label lblVDW;
        private System.Windows.Forms.Label lblVValue;
        private System.Windows.Forms.Label lblZT;
        private System.Windows.Forms.Label lblON;
        private System.Windows.Forms.Label lblOCP;
    }
}
