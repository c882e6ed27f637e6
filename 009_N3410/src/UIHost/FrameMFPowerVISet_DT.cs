/*
 * Shows a channel's two set-point editors (one tagged V, one tagged A), ON/OFF buttons and an
 * embedded FrameDisplayItem that shares this control's channel and theme colour. ON runs PutStart:
 * CheckTJ validates the editors, PutCmd writes them to device registers 4 and 5 under the port
 * lock, MgrData stores them in the channel, then the test starts. OFF stops the test. When the
 * channel's DevAddr is 2, ShowDisplay turns the channel's capability flags into a ShowMode, which
 * shows a picture over the whole control or only the set panel and blocks ON/OFF. Chl must be set
 * before ShowDisplay or the buttons are used, since both read FChl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using N3410.Host;
using CPub;
using FenveDor;

namespace N3410.UIHost
{
    internal partial class FrameMFPowerVISet_DT : UserControl
    {
        private TChlPage FChl;
        private FrameDisplayItem FraDT;
        private TPubLabelHint FMgrHint;
        /// <summary>
        /// Pixel width of each side of the border that pnlBak_Paint draws in FThemeColor.
        /// </summary>
        private int FBorderWidth = 3;
        private Color FThemeColor = Color.Black;
        /// <summary>
        /// Starts at the enum's default value; the ShowMode setter does nothing when given the
        /// value it already holds.
        /// </summary>
        private MFPShowMode FShowMode;

        public FrameMFPowerVISet_DT()
        {
            InitializeComponent();
            FMgrHint = new TPubLabelHint();
            FMgrHint.PutLabelHint((Control)this);

            FraDT = new FrameDisplayItem();
            FraDT.Parent = pnlDT;
            FraDT.Dock = DockStyle.Fill;

            // The control paints its own border on every repaint.
            Paint += this.pnlBak_Paint;
            lblSet1.Text = PubTypes.PutReplaceDWCaption(lblSet1.Text, "([V])");
            lblSet2.Text = PubTypes.PutReplaceDWCaption(lblSet2.Text, "([A])");
            lblSet1.ForeColor = Color.White;
            lblSet2.ForeColor = Color.White;
            btnON.Click += btnON_Click;
            btnOFF.Click += btnOFF_Click;
            // The overlay stays hidden until ShowMode selects a picture mode.
            pnlNone.Visible = false;
            pnlSet.BackColor = Color.Black;
        }

        public void InitShow()
        {
            FraDT.InitShow();
        }

        public MFPShowMode ShowMode
        {
            set
            {
                // ShowDisplay may set the same mode on every refresh, so this guard stops the
                // overlay being re-parented and its image reloaded each time.
                if (value != FShowMode)
                {
                    FShowMode = value;
                    if (FShowMode == MFPShowMode.NoAllPic1)
                    {
                        pnlNone.Parent = this;
                        pnlNone.BringToFront();
                        pnlNone.Dock = DockStyle.Fill;
                        picNone.Image = Properties.Resources.BRIMERIO000_1;
                        pnlNone.Visible = true;
                    }
                    else if (FShowMode == MFPShowMode.NoAllPic2)
                    {
                        pnlNone.Parent = this;
                        pnlNone.BringToFront();
                        pnlNone.Dock = DockStyle.Fill;
                        picNone.Image = Properties.Resources.BRIMERIO001_1;
                        pnlNone.Visible = true;
                    }
                    else if (FShowMode == MFPShowMode.NoSet)
                    {
                        // NoSet moves the overlay into pnlSet, so it covers only the editors and
                        // buttons while the display frame stays visible.
                        pnlNone.Parent = pnlSet;
                        pnlNone.BringToFront();
                        pnlNone.Dock = DockStyle.Fill;
                        picNone.Image = Properties.Resources.BRIMERIO002_1;
                        pnlNone.Visible = true;
                    }
                    else
                    {
                        // Any other mode, None included, undocks and hides the overlay.
                        pnlNone.Parent = this;
                        pnlNone.Dock = DockStyle.None;
                        pnlNone.Visible = false;
                    }
                }
            }
            get
            {
                return FShowMode;
            }
        }

        private bool PutCmd(TChlPage AChl, out string AErrStr)
        {
            bool vResult = false;
            AErrStr = "";
            string vStr;
            // The two register writes happen while the port is locked, and the finally block
            // unlocks it on every exit path, including the early returns and exceptions.
            AChl.HostChl.LockPort();
            try
            {
                double vZVVal = Convert.ToDouble(edtSet1.Value);
                double vZIVal = Convert.ToDouble(edtSet2.Value);

                // Register 4 takes the first editor's value and register 5 the second's. If
                // register 4 fails, register 5 is not written, and AErrStr names lblSet1's hint
                // followed by the text returned through vStr.
                vResult = AChl.HostChl.WriteFloat(4, vZVVal, out vStr);
                if (!vResult)
                {
                    AErrStr = FMgrHint.GetLabelHint(lblSet1) + TAppPublic.C_Error + PubTypes.NewLines + vStr;
                    return vResult;
                }
                vResult = AChl.HostChl.WriteFloat(5, vZIVal, out vStr);
                if (!vResult)
                {
                    AErrStr = FMgrHint.GetLabelHint(lblSet2) + TAppPublic.C_Error + PubTypes.NewLines + vStr;
                    return vResult;
                }
                //通道更新实时数据
                AChl.HostChl.MN_PutVISet(vZVVal, vZIVal);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return vResult;
        }

        /// <summary>
        /// Rejects negative values, with a message naming the offending editor; zero passes.
        /// </summary>
        private bool CheckTJ()
        {
            bool vResult = false;
            if (Convert.ToDouble(edtSet1.Value) < 0)
            {
                PublicSys.InfMsg(FMgrHint.GetLabelHint(lblSet1) + "," + TAppPublic.C_Error);
                return vResult;
            }
            if (Convert.ToDouble(edtSet2.Value) < 0)
            {
                PublicSys.InfMsg(FMgrHint.GetLabelHint(lblSet2) + "," + TAppPublic.C_Error);
                return vResult;
            }
            vResult = true;
            return vResult;
        }

        /// <summary>
        /// With ARead true, fills the editors from registers 4 and 5, using 0 as the default. With
        /// ARead false, stores the editor values in the channel. PutStart uses only the store path.
        /// </summary>
        private void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                edtSet1.Value = AChl.ReadRegValue(4, 0);
                edtSet2.Value = AChl.ReadRegValue(5, 0);
            }
            else
            {
                AChl.WriteRegValue(4, edtSet1.Value);
                AChl.WriteRegValue(5, edtSet2.Value);
            }
        }

        /// <summary>
        /// The order is validate, write to the device, store in the channel, start. A failure at
        /// any step stops before the later ones and returns false.
        /// </summary>
        private bool PutStart()
        {
            bool vResult = false;
            if (!CheckTJ())
            {
                return vResult;
            }
            string vErrStr;
            if (!PutCmd(FChl, out vErrStr))
            {
                PublicSys.InfMsg(FChl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + vErrStr);
                return vResult;
            }
            MgrData(false, FChl);
            FChl.StartTest();
            vResult = true;
            return vResult;
        }

        private void PutStop()
        {
            FChl.StopTest(true);
        }

        public void PutON(bool AON)
        {
            //触摸屏不做
            if (FChl.HostChl.DevAddr == 2 && ShowMode != MFPShowMode.None)
            {
                // For DevAddr 2 under any overlay mode, ON and OFF are ignored; this also covers
                // callers that reach PutON from outside the buttons.
                return;
            }
            if (AON)
            {
                PutStart();
            }
            else
            {
                PutStop();
            }
        }

        public void ShowDisplay()
        {
            FraDT.ShowDisplay();
            //触摸屏
            if (FChl.HostChl.DevAddr == 2)
            {
                _UpdateShowMode();
            }
        }

        private void _UpdateShowMode()
        {
            // The flags are checked in priority order: with both ModePara and ModeTrace true, the
            // result is NoAllPic1.
            if (FChl.CapData.ModePara)
            {
                ShowMode = MFPShowMode.NoAllPic1;
            }
            else if (FChl.CapData.ModeSerize)
            {
                ShowMode = MFPShowMode.NoAllPic2;
            }
            else if (FChl.CapData.ModeTrace)
            {
                ShowMode = MFPShowMode.NoSet;
            }
            else
            {
                ShowMode = MFPShowMode.None;
            }
        }

        public Color ThemeColor
        {
            get
            {
                return FThemeColor;
            }
            set
            {
                FThemeColor = value;
                // Keeps the embedded display frame in the same colour as this control's border.
                FraDT.ThemeColor = value;
            }
        }
        public TChlPage Chl
        {
            set
            {
                FChl = value;
                FraDT.Chl = value;
            }
            get
            {
                return FChl;
            }
        }

        private void btnON_Click(object sender, EventArgs e)
        {
            PutON(true);
        }

        private void btnOFF_Click(object sender, EventArgs e)
        {
            PutON(false);
        }

        public void pnlBak_Paint(object sender, PaintEventArgs e)
        {
            Color vColor = FThemeColor;
            // All four sides use the same colour and width, so with FBorderWidth 3 a 3-pixel band
            // is drawn just inside ClientRectangle.
            ControlPaint.DrawBorder(e.Graphics,
                this.ClientRectangle, vColor, FBorderWidth, ButtonBorderStyle.Solid,
                vColor, FBorderWidth, ButtonBorderStyle.Solid, vColor, FBorderWidth, ButtonBorderStyle.Solid,
                vColor, FBorderWidth, ButtonBorderStyle.Solid);
        }
    }
}
