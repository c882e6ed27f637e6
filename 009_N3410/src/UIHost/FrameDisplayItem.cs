/*
 * Shows one channel's readings, unit captions, mode, ON/OFF state and device state message, all
 * taken from the TChlPage held in FChl. Set Chl, and optionally call SetPopMenus, before InitShow.
 * InitShow wires the cursor, click handler and current menu onto the child controls, then fills
 * the display from FChl. A click on any wired child, or a call to DoClick, goes through
 * pnlBak_Click to FMyOnClick. Call ShowDisplay again to refresh the values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using FenveDor;

namespace N3410.UIHost
{
    internal partial class FrameDisplayItem : UserControl
    {
        private Color FThemeColor = Color.Black;
        private Boolean FSelected = false;
        public ContextMenuStrip FPM = null;
        public EventHandler FMyOnClick = null;
        public N3410.Host.TChlPage FChl = null;

        /// <summary>
        /// lblOCP starts hidden and empty; ShowDisplay shows it only when the channel reports a
        /// non-empty device state message.
        /// </summary>
        public FrameDisplayItem()
        {
            InitializeComponent();
            pnlBak.Click += pnlBak_Click;
            lblOCP.Visible = false;
            lblOCP.Text = "";
            pnlTXErr.Visible = false;
        }

        public void pnlBak_Paint(Object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Passes this control as sender, not the clicked label, so handlers get the item whichever
        /// child was hit. Does nothing when no handler is set.
        /// </summary>
        public void pnlBak_Click(Object sender, EventArgs e)
        {
            if (FMyOnClick != null)
                FMyOnClick(this, e);
        }

        /// <summary>
        /// Recurses into controls deriving from Panel. Every other control gets the cursor,
        /// click handler and menu, and its own children are visited as well.
        /// </summary>
        private void _SetCtrl(Control ACtrl)
        {
            if (ACtrl is Panel) {
                for (int i = 0; i < ACtrl.Controls.Count; i++)
                    _SetCtrl(ACtrl.Controls[i]);
            } else {
                ACtrl.Cursor = pnlBak.Cursor;
                // Each call adds one more subscription, so running InitShow twice makes one click
                // call FMyOnClick twice.
                ACtrl.Click += pnlBak_Click;
                ACtrl.ContextMenuStrip = FPM;
                for (int i = 0; i < ACtrl.Controls.Count; i++)
                    _SetCtrl(ACtrl.Controls[i]);
            }
        }

        /// <summary>
        /// FChl must be set first, because ShowDisplay reads it without a null check. The
        /// placeholders from ClearValue are overwritten right away by ShowDisplay.
        /// </summary>
        public void InitShow()
        {
            _SetCtrl(pnlBak);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            ClearValue();
            ShowDisplay();
        }

        public void ClearValue()
        {
            lblVValue.Text = "0.00";
            lblAValue.Text = "0.00";
            lblPValue.Text = "0.00";

            lblVDW.Text = PubTypes.PutReplaceDWCaption("[V]", "");
            lblADW.Text = PubTypes.PutReplaceDWCaption("[A]", "");
            lblPDW.Text = PubTypes.PutReplaceDWCaption("[W]", "");
        }

        public void ShowDisplay()
        {
            N3410.Host.TChlPage vChl = this.FChl;

            this.lblZT.Text = vChl.DevID.GetCaption();

            lblVValue.Text = vChl.DTVValue(false);
            lblAValue.Text = vChl.DTAValue(false);
            lblPValue.Text = vChl.DTPValue(false);

            lblModeFunc.Text = vChl.DTModeFunc();
            if (vChl.IsInput())
            {
                lblON.Text = "ON";
                lblON.BackColor = Color.Lime;
            }
            else
            {
                lblON.Text = "OFF";
                lblON.BackColor = Color.Silver;
            }

            Color vColor = Color.Black;
            Color vTextColor = Color.Black;
            if (vChl.IsWarning())
                vTextColor = Color.White;

            Color vOnColor;
            String vOnCaption;
            vChl.DTOnColor(out vOnColor, out vOnCaption);

            var vMsg = vChl.DTDevState();
            // An empty message hides the label. The text is replaced only when the label is shown,
            // so a hidden label keeps its last message.
            this.lblOCP.Visible = vMsg != "";
            if (this.lblOCP.Visible)
                this.lblOCP.Text = vMsg;
        }

        public void SetPopMenus(ContextMenuStrip AObj)
        {
            this.FPM = AObj;
            // Only pnlBak gets the menu here. Children receive FPM during InitShow's _SetCtrl, so
            // a menu set after InitShow does not reach them.
            pnlBak.ContextMenuStrip = AObj;
        }

        public void DoClick()
        {
            pnlBak_Click(this, new EventArgs());
        }

        #region 定义属性

        public N3410.Host.TChlPage Chl
        {
            get { return FChl; }
            set { FChl = value; }
        }

        public Boolean Selected
        {
            get { return FSelected; }
            set
            {
                FSelected = value;
                pnlBak.Invalidate();
            }
        }

        public EventHandler MyOnClick
        {
            get { return FMyOnClick; }
            set { FMyOnClick = value; }
        }

        public Color ThemeColor
        {
            get { return FThemeColor; }
            set
            {
                FThemeColor = value;
                // Whatever colour is chosen, the voltage and current labels inside pnlC1 become
                // black, replacing the silver set in the designer.
                lblZT.ForeColor = value;
                pnlC1.BackColor = value;
                lblVValue.ForeColor = Color.Black;
                lblVDW.ForeColor = Color.Black;
                lblAValue.ForeColor = Color.Black;
                lblADW.ForeColor = Color.Black;
            }
        }

        #endregion 定义属性
    }
}
