/*
 * A WinForms user control that shows one channel's live readings (voltage, current, power,
 * resistance, temperature, on-time and, when charging or discharging, Ah and Wh) on a black panel,
 * plus status flags. The constructor fills the unit labels once. Each call to ShowDisplay reads
 * the channel from FOwner and rewrites values, colours and flag visibility.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using N6900.Host;
using N6900.APIInstrument;

namespace N6900.UIHost 
{
    /// <summary>
    /// CC,CV,CP,CR 模式的顯示
    /// </summary>
    internal class FrameHostDT : UserControl
    {
        /// <summary>
        /// Must be assigned before ShowDisplay is called, because ShowDisplay reads FOwner.Chl
        /// without a null check on FOwner.
        /// </summary>
        public FrameHostPage FOwner;

        private IContainer components;
        private Label lblTXErr;
        private Label lblDTOnOff;
        private Label lblDTSENS;
        private Label lblDTShort;
        private Label lblDTOCP;
        private Label lblDTMF;
        private Label lblDTOnTime;
        private Label lblDTAhValueDW;
        private Label lblDTAhValue;
        private Label lblDTTValueDW;
        private Label lblDTTValue;
        private Label lblDTRValueDW;
        private Label lblDTRValue;
        private Label lblDTWValueDW;
        private Label lblDTWValue;
        private Label lblDTAValueDW;
        private Label lblDTAValue;
        private Label lblDTVValueDW;
        private Label lblDTVValue;
        private Label lblDTWhValueDW;
        private Label lblDTWhValue;

        public FrameHostDT()
        {
            InitializeComponent();
            // Unit texts are set only here; ShowDisplay never rewrites them.
            lblDTVValueDW.Text = G_AppGlobal.GetDWV(false);
            lblDTAValueDW.Text = G_AppGlobal.GetDWA(false);
            lblDTWValueDW.Text = G_AppGlobal.GetDWP(false);
            lblDTRValueDW.Text = G_AppGlobal.GetDWR(false);
            lblDTTValueDW.Text = "℃";
            lblDTAhValueDW.Text = "Ah";
            lblDTWhValueDW.Text = "Wh";
            // Ah and Wh stay hidden until ShowDisplay sees Charge or Discharge mode.
            VisibleAh(false);
        }

        /// <summary>
        /// 設置顯示的值
        /// </summary>
        public void ShowDisplay()
        {
            TChlPage chl = FOwner.Chl;
            if (chl == null)
            {
                // With no channel, every label keeps its previous text.
                return;
            }

            lblDTVValue.Text = chl.DTVValue(false);
            lblDTAValue.Text = chl.DTAValue(false);
            lblDTWValue.Text = chl.DTPValue(false);
            lblDTRValue.Text = chl.DTRValue(false);
            lblDTTValue.Text = chl.DTTValue(false);
            lblDTOnTime.Text = chl.DTOnTime();

            bool isAh = chl.ModeFunc == TDevModeFunc.Discharge || chl.ModeFunc == TDevModeFunc.Charge;
            // This runs before the Visible checks below. Visible reads back the effective state,
            // so while this control itself is hidden, the Ah and Wh texts are not refreshed.
            VisibleAh(isAh);
            if (lblDTAhValue.Visible)
            {
                lblDTAhValue.Text = chl.DTAh();
            }
            if (lblDTWhValue.Visible)
            {
                lblDTWhValue.Text = chl.DTWh();
            }
            // The channel supplies both the on/off caption and its background colour; the
            // foreground is forced to black.
            chl.DTOnColor(out Color bkColor, out string text);
            lblDTOnOff.Text = text;
            lblDTOnOff.BackColor = bkColor;
            lblDTOnOff.ForeColor = Color.Black;
            lblTXErr.Visible = chl.TXErrObj.Enabled;
            if(lblTXErr.Visible)
            {
                lblTXErr.Text = chl.TXErrObj.ShowWaitTime();
            }            
            lblDTMF.Text = chl.DTModeFunc(false);
            lblDTSENS.Visible = chl.IsSense;
            lblDTShort.Visible = chl.IsShort;
            // Reuses text for the device-state string; an empty result hides the label.
            text = chl.DTDevState();
            lblDTOCP.Visible = !string.IsNullOrEmpty(text);
            if (lblDTOCP.Visible)
            {
                lblDTOCP.Text = text;
            }
        }

        /// <summary>
        /// Shows or hides the Ah and Wh values together with their unit labels.
        /// </summary>
        public void VisibleAh(bool AValue)
        {
            lblDTAhValue.Visible = AValue;
            lblDTAhValueDW.Visible = AValue;
            lblDTWhValue.Visible = AValue;
            lblDTWhValueDW.Visible = AValue;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes and captions come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrameHostDT));
            this.lblTXErr = new Label();
            this.lblDTOnOff = new Label();
            this.lblDTSENS = new Label();
            this.lblDTShort = new Label();
            this.lblDTOCP = new Label();
            this.lblDTMF = new Label();
            this.lblDTOnTime = new Label();
            this.lblDTAhValueDW = new Label();
            this.lblDTAhValue = new Label();
            this.lblDTTValueDW = new Label();
            this.lblDTTValue = new Label();
            this.lblDTRValueDW = new Label();
            this.lblDTRValue = new Label();
            this.lblDTWValueDW = new Label();
            this.lblDTWValue = new Label();
            this.lblDTAValueDW = new Label();
            this.lblDTAValue = new Label();
            this.lblDTVValueDW = new Label();
            this.lblDTVValue = new Label();
            this.lblDTWhValueDW = new Label();
            this.lblDTWhValue = new Label();
            this.SuspendLayout();
            // 
            // lblTXErr
            // 
            this.lblTXErr.BackColor = Color.Red;
            resources.ApplyResources(this.lblTXErr, "lblTXErr");
            this.lblTXErr.ForeColor = Color.White;
            this.lblTXErr.Name = "lblTXErr";
            // 
            // lblDTOnOff
            // 
            this.lblDTOnOff.BackColor = Color.Lime;
            resources.ApplyResources(this.lblDTOnOff, "lblDTOnOff");
            this.lblDTOnOff.Name = "lblDTOnOff";
            // 
            // lblDTSENS
            // 
            resources.ApplyResources(this.lblDTSENS, "lblDTSENS");
            this.lblDTSENS.BackColor = Color.Lime;
            this.lblDTSENS.Name = "lblDTSENS";
            // 
            // lblDTShort
            // 
            resources.ApplyResources(this.lblDTShort, "lblDTShort");
            this.lblDTShort.BackColor = Color.Red;
            this.lblDTShort.ForeColor = Color.White;
            this.lblDTShort.Name = "lblDTShort";
            // 
            // lblDTOCP
            // 
            resources.ApplyResources(this.lblDTOCP, "lblDTOCP");
            this.lblDTOCP.BackColor = SystemColors.Control;
            this.lblDTOCP.ForeColor = Color.Red;
            this.lblDTOCP.Name = "lblDTOCP";
            // 
            // lblDTMF
            // 
            resources.ApplyResources(this.lblDTMF, "lblDTMF");
            this.lblDTMF.ForeColor = Color.Silver;
            this.lblDTMF.Name = "lblDTMF";
            // 
            // lblDTOnTime
            // 
            resources.ApplyResources(this.lblDTOnTime, "lblDTOnTime");
            this.lblDTOnTime.ForeColor = Color.Silver;
            this.lblDTOnTime.Name = "lblDTOnTime";
            // 
            // lblDTAhValueDW
            // 
            resources.ApplyResources(this.lblDTAhValueDW, "lblDTAhValueDW");
            this.lblDTAhValueDW.ForeColor = Color.Silver;
            this.lblDTAhValueDW.Name = "lblDTAhValueDW";
            // 
            // lblDTAhValue
            // 
            resources.ApplyResources(this.lblDTAhValue, "lblDTAhValue");
            this.lblDTAhValue.ForeColor = Color.Yellow;
            this.lblDTAhValue.Name = "lblDTAhValue";
            // 
            // lblDTTValueDW
            // 
            resources.ApplyResources(this.lblDTTValueDW, "lblDTTValueDW");
            this.lblDTTValueDW.ForeColor = Color.Silver;
            this.lblDTTValueDW.Name = "lblDTTValueDW";
            // 
            // lblDTTValue
            // 
            resources.ApplyResources(this.lblDTTValue, "lblDTTValue");
            this.lblDTTValue.ForeColor = Color.Yellow;
            this.lblDTTValue.Name = "lblDTTValue";
            // 
            // lblDTRValueDW
            // 
            resources.ApplyResources(this.lblDTRValueDW, "lblDTRValueDW");
            this.lblDTRValueDW.ForeColor = Color.Silver;
            this.lblDTRValueDW.Name = "lblDTRValueDW";
            // 
            // lblDTRValue
            // 
            resources.ApplyResources(this.lblDTRValue, "lblDTRValue");
            this.lblDTRValue.ForeColor = Color.Yellow;
            this.lblDTRValue.Name = "lblDTRValue";
            // 
            // lblDTWValueDW
            // 
            resources.ApplyResources(this.lblDTWValueDW, "lblDTWValueDW");
            this.lblDTWValueDW.ForeColor = Color.Silver;
            this.lblDTWValueDW.Name = "lblDTWValueDW";
            // 
            // lblDTWValue
            // 
            resources.ApplyResources(this.lblDTWValue, "lblDTWValue");
            this.lblDTWValue.ForeColor = Color.Yellow;
            this.lblDTWValue.Name = "lblDTWValue";
            // 
            // lblDTAValueDW
            // 
            resources.ApplyResources(this.lblDTAValueDW, "lblDTAValueDW");
            this.lblDTAValueDW.ForeColor = Color.Silver;
            this.lblDTAValueDW.Name = "lblDTAValueDW";
            // 
            // lblDTAValue
            // 
            resources.ApplyResources(this.lblDTAValue, "lblDTAValue");
            this.lblDTAValue.ForeColor = Color.Yellow;
            this.lblDTAValue.Name = "lblDTAValue";
            // 
            // lblDTVValueDW
            // 
            resources.ApplyResources(this.lblDTVValueDW, "lblDTVValueDW");
            this.lblDTVValueDW.ForeColor = Color.Silver;
            this.lblDTVValueDW.Name = "lblDTVValueDW";
            // 
            // lblDTVValue
            // 
            resources.ApplyResources(this.lblDTVValue, "lblDTVValue");
            this.lblDTVValue.ForeColor = Color.Yellow;
            this.lblDTVValue.Name = "lblDTVValue";
            // 
            // lblDTWhValueDW
            // 
            resources.ApplyResources(this.lblDTWhValueDW, "lblDTWhValueDW");
            this.lblDTWhValueDW.ForeColor = Color.Silver;
            this.lblDTWhValueDW.Name = "lblDTWhValueDW";
            // 
            // lblDTWhValue
            // 
            resources.ApplyResources(this.lblDTWhValue, "lblDTWhValue");
            this.lblDTWhValue.ForeColor = Color.Yellow;
            this.lblDTWhValue.Name = "lblDTWhValue";
            // 
            // FrameHostDT
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.Controls.Add(this.lblDTWhValueDW);
            this.Controls.Add(this.lblDTWhValue);
            this.Controls.Add(this.lblTXErr);
            this.Controls.Add(this.lblDTOnOff);
            this.Controls.Add(this.lblDTSENS);
            this.Controls.Add(this.lblDTShort);
            this.Controls.Add(this.lblDTOCP);
            this.Controls.Add(this.lblDTMF);
            this.Controls.Add(this.lblDTOnTime);
            this.Controls.Add(this.lblDTAhValueDW);
            this.Controls.Add(this.lblDTAhValue);
            this.Controls.Add(this.lblDTTValueDW);
            this.Controls.Add(this.lblDTTValue);
            this.Controls.Add(this.lblDTRValueDW);
            this.Controls.Add(this.lblDTRValue);
            this.Controls.Add(this.lblDTWValueDW);
            this.Controls.Add(this.lblDTWValue);
            this.Controls.Add(this.lblDTAValueDW);
            this.Controls.Add(this.lblDTAValue);
            this.Controls.Add(this.lblDTVValueDW);
            this.Controls.Add(this.lblDTVValue);
            this.Name = "FrameHostDT";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
