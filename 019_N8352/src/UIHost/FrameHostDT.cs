/*
 * Shows one channel's live readings on a black panel. The constructor sets the unit labels once
 * and hides several labels. ShowDisplay copies current values, colours and state texts from the
 * owner page's channel into the labels. VisibleDVM shows or hides the DVM group. FOwner must be
 * set before ShowDisplay is called.
 */
using System.Windows.Forms;
using N8352.Host;

namespace N8352.UIHost
{
    internal partial class FrameHostDT : UserControl
    {
        /// <summary>
        /// ShowDisplay reads FOwner.Chl with no null check, so this must be assigned first.
        /// </summary>
        public FrameHostPage FOwner;
        public FrameHostDT()
        {
            InitializeComponent();
            // Unit suffixes are set only here, and ShowDisplay never resets them.
            lblDTVValueDW.Text = G_AppGlobal.GetDWV(false);
            lblDTAValueDW.Text = G_AppGlobal.GetDWA(false);
            lblDTWValueDW.Text = G_AppGlobal.GetDWP(false);
            lblDTAhValueDW.Text = G_AppGlobal.GetDWAh(false);
            lblDTDVMValueDW.Text = G_AppGlobal.GetDWV(false);
            lblDTTValueDW.Text = "℃";
            // The temperature labels start hidden, but ShowDisplay still writes lblDTTValue's
            // text.
            lblDTTValue.Visible = false;
            lblDTTValueDW.Visible = false;

            lblDTSENS.Visible = false;
            lblDTShort.Visible = false;
            lblDTOnTime.Visible = false;
        }

        public void ShowDisplay()
        {
            TChlPage aCHL = FOwner.Chl;
            lblDTVValue.Text = aCHL.DTVValue(false);    // 從共用區拿資料
            lblDTAValue.Text = aCHL.DTAValue(false);    // 從共用區拿資料
            lblDTWValue.Text = aCHL.DTPValue(false);    // 從共用區拿資料
            lblDTTValue.Text = aCHL.DTTValue(false);    // 從共用區拿資料
            lblDTAhValue.Text = aCHL.DTAhValue(false);  // 從共用區拿資料
            lblDTDVMValue.Text = aCHL.DTDVMValue(false);// 從共用區拿資料
            lblDTOnTime.Text = aCHL.DTOnTime();         // 從共用區拿資料
            // 主狀態
            string sDevState;
            System.Drawing.Color Colorize;
            // DTOnColor supplies both the state text and its background colour.
            aCHL.DTOnColor(out Colorize, out sDevState);
            lblDTOnOff.Text = sDevState;
            lblDTOnOff.BackColor = Colorize;
            lblDTOnOff.ForeColor = System.Drawing.Color.Black;
            // The error label is visible only while TXErrObj is enabled, and its wait-time text is
            // refreshed only then.
            lblTXErr.Visible = aCHL.TXErrObj.Enabled;
            if (lblTXErr.Visible) { lblTXErr.Text = aCHL.TXErrObj.ShowWaitTime(); };
            lblDTMF.Text = aCHL.DTModeFunc();

            sDevState = aCHL.DTDevState();
            // A null or empty device state hides lblDTOCP.
            lblDTOCP.Visible = !string.IsNullOrEmpty(sDevState);
            if (lblDTOCP.Visible) { lblDTOCP.Text = sDevState; };

            lblDTARange.Text = string.Format("{0}   {1}", LangMRs.FrameHostDT_ARange, aCHL.DTARangeTwo());
        }

        bool FVisibleDVM;
        public bool VisibleDVM
        {
            get { return FVisibleDVM; }
            set
            {
                // The setter shows or hides the DVM caption, value and unit labels together.
                FVisibleDVM = value;
                lblDTDVM.Visible = value;
                lblDTDVMValue.Visible = value;
                lblDTDVMValueDW.Visible = value;
            }
        }
    }
}
