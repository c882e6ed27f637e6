/*
 * A black WinForms panel of DevExpress labels shows one channel's readings as formatted text. Most
 * values sit next to a separate unit label. The constructor builds the layout, writes the unit
 * texts once and hides the Ah/Wh group and the Vpp/App group. Each call to ShowDisplay then pulls
 * fresh strings from FOwner.Chl. FOwner has to be set before the first refresh.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using N61100.Host;


namespace N61100
{
    namespace UIHost
    {
        internal class FrameHostDT : UserControl
        {
            /// <summary>
            /// ShowDisplay dereferences this without a null check; only its Chl is tested.
            /// </summary>
            public FrameHostPage FOwner;

            private IContainer components;
            private LabelControl lblTXErr;
            private LabelControl lblDTOnOff;
            private LabelControl lblDTSENS;
            private LabelControl lblDTShort;
            private LabelControl lblDTOCP;
            private LabelControl lblDTMF;
            private LabelControl lblDTOnTime;
            private LabelControl lblDTAhValueDW;
            private LabelControl lblDTAhValue;
            private LabelControl lblDTTValueDW;
            private LabelControl lblDTTValue;
            private LabelControl lblDTRValueDW;
            private LabelControl lblDTRValue;
            private LabelControl lblDTWValueDW;
            private LabelControl lblDTWValue;
            private LabelControl lblDTAValueDW;
            private LabelControl lblDTAValue;
            private LabelControl lblDTVValueDW;
            private LabelControl lblDTVValue;
            private LabelControl lblDTWhValueDW;
            private LabelControl lblDTWhValue;
            private LabelControl lblVpp1;
            private LabelControl lblVpp2;
            private LabelControl lblVpp1DW;
            private LabelControl lblVpp3;
            private LabelControl lblApp1;
            private LabelControl lblApp2;
            private LabelControl lblApp1DW;
            private LabelControl lblApp3;
            private LabelControl lblVppT1;
            private LabelControl lblVppT2;
            private LabelControl lblVppT3;
            private LabelControl lblAppT3;
            private LabelControl lblAppT2;
            private LabelControl lblAppT1;

            public FrameHostDT()
            {
                // Must run first: every label field is null until InitializeComponent creates it.
                InitializeComponent();
                // ShowDisplay never rewrites the unit labels, so these texts stay as they were
                // when the control was built.
                lblDTVValueDW.Text = G_AppGlobal.GetDWV(false);
                lblDTAValueDW.Text = G_AppGlobal.GetDWA(false);
                lblDTWValueDW.Text = G_AppGlobal.GetDWP(false);
                lblDTRValueDW.Text = G_AppGlobal.GetDWR(false);
                lblDTTValueDW.Text = "℃";
                lblDTAhValueDW.Text = "Ah";
                lblDTWhValueDW.Text = "Wh";
           
                // Only the first Vpp and App rows get a unit label.
                lblVpp1DW.Text = G_AppGlobal.GetDWV(false);
                lblApp1DW.Text = G_AppGlobal.GetDWA(false);
  
                // ShowDisplay re-evaluates the Vpp group on every refresh, but Ah/Wh stays hidden
                // until a caller passes true to VisibleAh.
                VisibleAh(false);
                VisibleVpp(false);
            }

            /// <summary>
            /// Returns with every label unchanged while the owner has no channel.
            /// </summary>
            public void ShowDisplay()
            {
                TChlPage AChl = FOwner.Chl;
                if (AChl == null)
                {
                    return;
                }
                lblDTVValue.Text = AChl.DTVValue(false);
                lblDTAValue.Text = AChl.DTAValue(false);
                lblDTWValue.Text = AChl.DTPValue(false);
                lblDTRValue.Text = AChl.DTRValue(false);
                lblDTTValue.Text = AChl.DTTValue(false);

                // Visibility is set before the texts, and the texts are written even when the
                // group is hidden.
                VisibleVpp(AChl.CapData.VisibleVpp);

                // Indices 0, 1 and 2 map to the first, second and third label of each row.
                lblVpp1.Text = AChl.DTVpp(0, false);
                lblVpp2.Text = AChl.DTVpp(1, false);
                lblVpp3.Text = AChl.DTVpp(2, false);

                lblApp1.Text = AChl.DTApp(0, false);
                lblApp2.Text = AChl.DTApp(1, false);
                lblApp3.Text = AChl.DTApp(2, false);

                lblDTOnTime.Text = AChl.DTOnTime();
                Color ABackColor;
                string ADTOnOff;
                // One call supplies both the state text and its background; the fore color is
                // forced to black whatever back color comes back.
                AChl.DTOnColor(out ABackColor, out ADTOnOff);
                lblDTOnOff.Text = ADTOnOff;
                lblDTOnOff.BackColor = ABackColor;
                lblDTOnOff.ForeColor = Color.Black;


                // The text is refreshed only while the label is visible, so a hidden label keeps
                // its last text.
                lblTXErr.Visible = AChl.TXErrObj.Enabled;
                if (lblTXErr.Visible)
                {
                    lblTXErr.Text = AChl.TXErrObj.ShowWaitTime();
                }

                lblDTMF.Text = AChl.DTModeFunc();

                // Both labels are always hidden here, whatever the designer styling says.
                lblDTSENS.Visible = false;
                lblDTShort.Visible = false;
                string ADTOCP = AChl.DTDevState();
                // A null or empty state string hides the label; otherwise the string is shown as
                // is.
                lblDTOCP.Visible = !string.IsNullOrEmpty(ADTOCP);
                if (lblDTOCP.Visible)
                {
                    lblDTOCP.Text = ADTOCP;
                }
            }

            /// <summary>
            /// Shows or hides the Ah and Wh values together with their unit labels, four labels in
            /// all. The values themselves are not filled in by ShowDisplay.
            /// </summary>
            public void VisibleAh(bool AValue)
            {
                lblDTAhValue.Visible = AValue;
                lblDTAhValueDW.Visible = AValue;
                lblDTWhValue.Visible = AValue;
                lblDTWhValueDW.Visible = AValue;

            }

            /// <summary>
            /// Shows or hides all fourteen labels of the Vpp/App block, including the row titles
            /// and both unit labels.
            /// </summary>
            private void VisibleVpp(bool AValue)
            {
                lblVppT1.Visible = AValue;
                lblVppT2.Visible = AValue;
                lblVppT3.Visible = AValue;

                lblVpp1.Visible = AValue;
                lblVpp2.Visible = AValue;
                lblVpp3.Visible = AValue;
                lblVpp1DW.Visible = AValue;

                lblAppT1.Visible = AValue;
                lblAppT2.Visible = AValue;
                lblAppT3.Visible = AValue;

                lblApp1.Visible = AValue;
                lblApp2.Visible = AValue;
                lblApp3.Visible = AValue;
                lblApp1DW.Visible = AValue;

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
            /// Creates the 35 labels and sets their colors, fonts and alignment. Positions, sizes
            /// and texts come from the resource file, keyed by control name and by "$this" for the
            /// panel itself. AutoScaleMode.None keeps those coordinates unscaled.
            /// </summary>
            private void InitializeComponent()
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(FrameHostDT));
                lblTXErr = new LabelControl();
                lblDTOnOff = new LabelControl();
                lblDTSENS = new LabelControl();
                lblDTShort = new LabelControl();
                lblDTOCP = new LabelControl();
                lblDTMF = new LabelControl();
                lblDTOnTime = new LabelControl();
                lblDTAhValueDW = new LabelControl();
                lblDTAhValue = new LabelControl();
                lblDTTValueDW = new LabelControl();
                lblDTTValue = new LabelControl();
                lblDTRValueDW = new LabelControl();
                lblDTRValue = new LabelControl();
                lblDTWValueDW = new LabelControl();
                lblDTWValue = new LabelControl();
                lblDTAValueDW = new LabelControl();
                lblDTAValue = new LabelControl();
                lblDTVValueDW = new LabelControl();
                lblDTVValue = new LabelControl();
                lblDTWhValueDW = new LabelControl();
                lblDTWhValue = new LabelControl();
                lblVpp1 = new LabelControl();
                lblVpp2 = new LabelControl();
                lblVpp1DW = new LabelControl();
                lblVpp3 = new LabelControl();
                lblApp1 = new LabelControl();
                lblApp2 = new LabelControl();
                lblApp1DW = new LabelControl();
                lblApp3 = new LabelControl();
                lblVppT1 = new LabelControl();
                lblVppT2 = new LabelControl();
                lblVppT3 = new LabelControl();
                lblAppT3 = new LabelControl();
                lblAppT2 = new LabelControl();
                lblAppT1 = new LabelControl();
                SuspendLayout();
                // 
                // lblTXErr
                // 
                lblTXErr.Appearance.BackColor = Color.Red;
                lblTXErr.Appearance.Font = (Font)resources.GetObject("lblTXErr.Appearance.Font");
                lblTXErr.Appearance.ForeColor = Color.White;
                lblTXErr.Appearance.Options.UseBackColor = true;
                lblTXErr.Appearance.Options.UseFont = true;
                lblTXErr.Appearance.Options.UseForeColor = true;
                lblTXErr.Appearance.Options.UseTextOptions = true;
                lblTXErr.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                resources.ApplyResources(lblTXErr, "lblTXErr");
                lblTXErr.Name = "lblTXErr";
                // 
                // lblDTOnOff
                // 
                lblDTOnOff.Appearance.BackColor = Color.Lime;
                lblDTOnOff.Appearance.Font = (Font)resources.GetObject("lblDTOnOff.Appearance.Font");
                lblDTOnOff.Appearance.Options.UseBackColor = true;
                lblDTOnOff.Appearance.Options.UseFont = true;
                lblDTOnOff.Appearance.Options.UseTextOptions = true;
                lblDTOnOff.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                resources.ApplyResources(lblDTOnOff, "lblDTOnOff");
                lblDTOnOff.Name = "lblDTOnOff";
                // 
                // lblDTSENS
                // 
                resources.ApplyResources(lblDTSENS, "lblDTSENS");
                lblDTSENS.Appearance.BackColor = Color.Lime;
                lblDTSENS.Appearance.Font = (Font)resources.GetObject("lblDTSENS.Appearance.Font");
                lblDTSENS.Appearance.Options.UseBackColor = true;
                lblDTSENS.Appearance.Options.UseFont = true;
                lblDTSENS.Name = "lblDTSENS";
                // 
                // lblDTShort
                // 
                resources.ApplyResources(lblDTShort, "lblDTShort");
                lblDTShort.Appearance.BackColor = Color.Red;
                lblDTShort.Appearance.Font = (Font)resources.GetObject("lblDTShort.Appearance.Font");
                lblDTShort.Appearance.ForeColor = Color.White;
                lblDTShort.Appearance.Options.UseBackColor = true;
                lblDTShort.Appearance.Options.UseFont = true;
                lblDTShort.Appearance.Options.UseForeColor = true;
                lblDTShort.Name = "lblDTShort";
                // 
                // lblDTOCP
                // 
                resources.ApplyResources(lblDTOCP, "lblDTOCP");
                lblDTOCP.Appearance.BackColor = SystemColors.Control;
                lblDTOCP.Appearance.Font = (Font)resources.GetObject("lblDTOCP.Appearance.Font");
                lblDTOCP.Appearance.ForeColor = Color.Red;
                lblDTOCP.Appearance.Options.UseBackColor = true;
                lblDTOCP.Appearance.Options.UseFont = true;
                lblDTOCP.Appearance.Options.UseForeColor = true;
                lblDTOCP.Name = "lblDTOCP";
                // 
                // lblDTMF
                // 
                resources.ApplyResources(lblDTMF, "lblDTMF");
                lblDTMF.Appearance.Font = (Font)resources.GetObject("lblDTMF.Appearance.Font");
                lblDTMF.Appearance.ForeColor = Color.Silver;
                lblDTMF.Appearance.Options.UseFont = true;
                lblDTMF.Appearance.Options.UseForeColor = true;
                lblDTMF.Appearance.Options.UseTextOptions = true;
                lblDTMF.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblDTMF.Name = "lblDTMF";
                // 
                // lblDTOnTime
                // 
                resources.ApplyResources(lblDTOnTime, "lblDTOnTime");
                lblDTOnTime.Appearance.Font = (Font)resources.GetObject("lblDTOnTime.Appearance.Font");
                lblDTOnTime.Appearance.ForeColor = Color.Silver;
                lblDTOnTime.Appearance.Options.UseFont = true;
                lblDTOnTime.Appearance.Options.UseForeColor = true;
                lblDTOnTime.Appearance.Options.UseTextOptions = true;
                lblDTOnTime.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblDTOnTime.Name = "lblDTOnTime";
                // 
                // lblDTAhValueDW
                // 
                resources.ApplyResources(lblDTAhValueDW, "lblDTAhValueDW");
                lblDTAhValueDW.Appearance.Font = (Font)resources.GetObject("lblDTAhValueDW.Appearance.Font");
                lblDTAhValueDW.Appearance.ForeColor = Color.Silver;
                lblDTAhValueDW.Appearance.Options.UseFont = true;
                lblDTAhValueDW.Appearance.Options.UseForeColor = true;
                lblDTAhValueDW.Appearance.Options.UseTextOptions = true;
                lblDTAhValueDW.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                lblDTAhValueDW.Name = "lblDTAhValueDW";
                // 
                // lblDTAhValue
                // 
                resources.ApplyResources(lblDTAhValue, "lblDTAhValue");
                lblDTAhValue.Appearance.Font = (Font)resources.GetObject("lblDTAhValue.Appearance.Font");
                lblDTAhValue.Appearance.ForeColor = Color.Yellow;
                lblDTAhValue.Appearance.Options.UseFont = true;
                lblDTAhValue.Appearance.Options.UseForeColor = true;
                lblDTAhValue.Appearance.Options.UseTextOptions = true;
                lblDTAhValue.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblDTAhValue.Name = "lblDTAhValue";
                // 
                // lblDTTValueDW
                // 
                resources.ApplyResources(lblDTTValueDW, "lblDTTValueDW");
                lblDTTValueDW.Appearance.Font = (Font)resources.GetObject("lblDTTValueDW.Appearance.Font");
                lblDTTValueDW.Appearance.ForeColor = Color.Silver;
                lblDTTValueDW.Appearance.Options.UseFont = true;
                lblDTTValueDW.Appearance.Options.UseForeColor = true;
                lblDTTValueDW.Appearance.Options.UseTextOptions = true;
                lblDTTValueDW.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                lblDTTValueDW.Name = "lblDTTValueDW";
                // 
                // lblDTTValue
                // 
                resources.ApplyResources(lblDTTValue, "lblDTTValue");
                lblDTTValue.Appearance.Font = (Font)resources.GetObject("lblDTTValue.Appearance.Font");
                lblDTTValue.Appearance.ForeColor = Color.Yellow;
                lblDTTValue.Appearance.Options.UseFont = true;
                lblDTTValue.Appearance.Options.UseForeColor = true;
                lblDTTValue.Appearance.Options.UseTextOptions = true;
                lblDTTValue.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblDTTValue.Name = "lblDTTValue";
                // 
                // lblDTRValueDW
                // 
                resources.ApplyResources(lblDTRValueDW, "lblDTRValueDW");
                lblDTRValueDW.Appearance.Font = (Font)resources.GetObject("lblDTRValueDW.Appearance.Font");
                lblDTRValueDW.Appearance.ForeColor = Color.Silver;
                lblDTRValueDW.Appearance.Options.UseFont = true;
                lblDTRValueDW.Appearance.Options.UseForeColor = true;
                lblDTRValueDW.Appearance.Options.UseTextOptions = true;
                lblDTRValueDW.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                lblDTRValueDW.Name = "lblDTRValueDW";
                // 
                // lblDTRValue
                // 
                resources.ApplyResources(lblDTRValue, "lblDTRValue");
                lblDTRValue.Appearance.Font = (Font)resources.GetObject("lblDTRValue.Appearance.Font");
                lblDTRValue.Appearance.ForeColor = Color.Yellow;
                lblDTRValue.Appearance.Options.UseFont = true;
                lblDTRValue.Appearance.Options.UseForeColor = true;
                lblDTRValue.Appearance.Options.UseTextOptions = true;
                lblDTRValue.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblDTRValue.Name = "lblDTRValue";
                // 
                // lblDTWValueDW
                // 
                resources.ApplyResources(lblDTWValueDW, "lblDTWValueDW");
                lblDTWValueDW.Appearance.Font = (Font)resources.GetObject("lblDTWValueDW.Appearance.Font");
                lblDTWValueDW.Appearance.ForeColor = Color.Silver;
                lblDTWValueDW.Appearance.Options.UseFont = true;
                lblDTWValueDW.Appearance.Options.UseForeColor = true;
                lblDTWValueDW.Appearance.Options.UseTextOptions = true;
                lblDTWValueDW.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                lblDTWValueDW.Name = "lblDTWValueDW";
                // 
                // lblDTWValue
                // 
                resources.ApplyResources(lblDTWValue, "lblDTWValue");
                lblDTWValue.Appearance.Font = (Font)resources.GetObject("lblDTWValue.Appearance.Font");
                lblDTWValue.Appearance.ForeColor = Color.Yellow;
                lblDTWValue.Appearance.Options.UseFont = true;
                lblDTWValue.Appearance.Options.UseForeColor = true;
                lblDTWValue.Appearance.Options.UseTextOptions = true;
                lblDTWValue.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblDTWValue.Name = "lblDTWValue";
                // 
                // lblDTAValueDW
                // 
                resources.ApplyResources(lblDTAValueDW, "lblDTAValueDW");
                lblDTAValueDW.Appearance.Font = (Font)resources.GetObject("lblDTAValueDW.Appearance.Font");
                lblDTAValueDW.Appearance.ForeColor = Color.Silver;
                lblDTAValueDW.Appearance.Options.UseFont = true;
                lblDTAValueDW.Appearance.Options.UseForeColor = true;
                lblDTAValueDW.Appearance.Options.UseTextOptions = true;
                lblDTAValueDW.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                lblDTAValueDW.Name = "lblDTAValueDW";
                // 
                // lblDTAValue
                // 
                resources.ApplyResources(lblDTAValue, "lblDTAValue");
                lblDTAValue.Appearance.Font = (Font)resources.GetObject("lblDTAValue.Appearance.Font");
                lblDTAValue.Appearance.ForeColor = Color.Yellow;
                lblDTAValue.Appearance.Options.UseFont = true;
                lblDTAValue.Appearance.Options.UseForeColor = true;
                lblDTAValue.Appearance.Options.UseTextOptions = true;
                lblDTAValue.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblDTAValue.Name = "lblDTAValue";
                // 
                // lblDTVValueDW
                // 
                resources.ApplyResources(lblDTVValueDW, "lblDTVValueDW");
                lblDTVValueDW.Appearance.Font = (Font)resources.GetObject("lblDTVValueDW.Appearance.Font");
                lblDTVValueDW.Appearance.ForeColor = Color.Silver;
                lblDTVValueDW.Appearance.Options.UseFont = true;
                lblDTVValueDW.Appearance.Options.UseForeColor = true;
                lblDTVValueDW.Appearance.Options.UseTextOptions = true;
                lblDTVValueDW.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                lblDTVValueDW.Name = "lblDTVValueDW";
                // 
                // lblDTVValue
                // 
                resources.ApplyResources(lblDTVValue, "lblDTVValue");
                lblDTVValue.Appearance.Font = (Font)resources.GetObject("lblDTVValue.Appearance.Font");
                lblDTVValue.Appearance.ForeColor = Color.Yellow;
                lblDTVValue.Appearance.Options.UseFont = true;
                lblDTVValue.Appearance.Options.UseForeColor = true;
                lblDTVValue.Appearance.Options.UseTextOptions = true;
                lblDTVValue.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblDTVValue.Name = "lblDTVValue";
                // 
                // lblDTWhValueDW
                // 
                resources.ApplyResources(lblDTWhValueDW, "lblDTWhValueDW");
                lblDTWhValueDW.Appearance.Font = (Font)resources.GetObject("lblDTWhValueDW.Appearance.Font");
                lblDTWhValueDW.Appearance.ForeColor = Color.Silver;
                lblDTWhValueDW.Appearance.Options.UseFont = true;
                lblDTWhValueDW.Appearance.Options.UseForeColor = true;
                lblDTWhValueDW.Appearance.Options.UseTextOptions = true;
                lblDTWhValueDW.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                lblDTWhValueDW.Name = "lblDTWhValueDW";
                // 
                // lblDTWhValue
                // 
                resources.ApplyResources(lblDTWhValue, "lblDTWhValue");
                lblDTWhValue.Appearance.Font = (Font)resources.GetObject("lblDTWhValue.Appearance.Font");
                lblDTWhValue.Appearance.ForeColor = Color.Yellow;
                lblDTWhValue.Appearance.Options.UseFont = true;
                lblDTWhValue.Appearance.Options.UseForeColor = true;
                lblDTWhValue.Appearance.Options.UseTextOptions = true;
                lblDTWhValue.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblDTWhValue.Name = "lblDTWhValue";
                // 
                // lblVpp1
                // 
                resources.ApplyResources(lblVpp1, "lblVpp1");
                lblVpp1.Appearance.Font = (Font)resources.GetObject("lblVpp1.Appearance.Font");
                lblVpp1.Appearance.ForeColor = Color.Silver;
                lblVpp1.Appearance.Options.UseFont = true;
                lblVpp1.Appearance.Options.UseForeColor = true;
                lblVpp1.Appearance.Options.UseTextOptions = true;
                lblVpp1.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblVpp1.Name = "lblVpp1";
                // 
                // lblVpp2
                // 
                resources.ApplyResources(lblVpp2, "lblVpp2");
                lblVpp2.Appearance.Font = (Font)resources.GetObject("lblVpp2.Appearance.Font");
                lblVpp2.Appearance.ForeColor = Color.Silver;
                lblVpp2.Appearance.Options.UseFont = true;
                lblVpp2.Appearance.Options.UseForeColor = true;
                lblVpp2.Appearance.Options.UseTextOptions = true;
                lblVpp2.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblVpp2.Name = "lblVpp2";
                // 
                // lblVpp1DW
                // 
                resources.ApplyResources(lblVpp1DW, "lblVpp1DW");
                lblVpp1DW.Appearance.Font = (Font)resources.GetObject("lblVpp1DW.Appearance.Font");
                lblVpp1DW.Appearance.ForeColor = Color.Silver;
                lblVpp1DW.Appearance.Options.UseFont = true;
                lblVpp1DW.Appearance.Options.UseForeColor = true;
                lblVpp1DW.Appearance.Options.UseTextOptions = true;
                lblVpp1DW.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                lblVpp1DW.Name = "lblVpp1DW";
                // 
                // lblVpp3
                // 
                resources.ApplyResources(lblVpp3, "lblVpp3");
                lblVpp3.Appearance.Font = (Font)resources.GetObject("lblVpp3.Appearance.Font");
                lblVpp3.Appearance.ForeColor = Color.Silver;
                lblVpp3.Appearance.Options.UseFont = true;
                lblVpp3.Appearance.Options.UseForeColor = true;
                lblVpp3.Appearance.Options.UseTextOptions = true;
                lblVpp3.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblVpp3.Name = "lblVpp3";
                // 
                // lblApp1
                // 
                resources.ApplyResources(lblApp1, "lblApp1");
                lblApp1.Appearance.Font = (Font)resources.GetObject("lblApp1.Appearance.Font");
                lblApp1.Appearance.ForeColor = Color.Silver;
                lblApp1.Appearance.Options.UseFont = true;
                lblApp1.Appearance.Options.UseForeColor = true;
                lblApp1.Appearance.Options.UseTextOptions = true;
                lblApp1.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblApp1.Name = "lblApp1";
                // 
                // lblApp2
                // 
                resources.ApplyResources(lblApp2, "lblApp2");
                lblApp2.Appearance.Font = (Font)resources.GetObject("lblApp2.Appearance.Font");
                lblApp2.Appearance.ForeColor = Color.Silver;
                lblApp2.Appearance.Options.UseFont = true;
                lblApp2.Appearance.Options.UseForeColor = true;
                lblApp2.Appearance.Options.UseTextOptions = true;
                lblApp2.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblApp2.Name = "lblApp2";
                // 
                // lblApp1DW
                // 
                resources.ApplyResources(lblApp1DW, "lblApp1DW");
                lblApp1DW.Appearance.Font = (Font)resources.GetObject("lblApp1DW.Appearance.Font");
                lblApp1DW.Appearance.ForeColor = Color.Silver;
                lblApp1DW.Appearance.Options.UseFont = true;
                lblApp1DW.Appearance.Options.UseForeColor = true;
                lblApp1DW.Appearance.Options.UseTextOptions = true;
                lblApp1DW.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                lblApp1DW.Name = "lblApp1DW";
                // 
                // lblApp3
                // 
                resources.ApplyResources(lblApp3, "lblApp3");
                lblApp3.Appearance.Font = (Font)resources.GetObject("lblApp3.Appearance.Font");
                lblApp3.Appearance.ForeColor = Color.Silver;
                lblApp3.Appearance.Options.UseFont = true;
                lblApp3.Appearance.Options.UseForeColor = true;
                lblApp3.Appearance.Options.UseTextOptions = true;
                lblApp3.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                lblApp3.Name = "lblApp3";
                // 
                // lblVppT1
                // 
                lblVppT1.Appearance.Font = (Font)resources.GetObject("lblVppT1.Appearance.Font");
                lblVppT1.Appearance.ForeColor = Color.Silver;
                lblVppT1.Appearance.Options.UseFont = true;
                lblVppT1.Appearance.Options.UseForeColor = true;
                resources.ApplyResources(lblVppT1, "lblVppT1");
                lblVppT1.Name = "lblVppT1";
                // 
                // lblVppT2
                // 
                lblVppT2.Appearance.Font = (Font)resources.GetObject("lblVppT2.Appearance.Font");
                lblVppT2.Appearance.ForeColor = Color.Silver;
                lblVppT2.Appearance.Options.UseFont = true;
                lblVppT2.Appearance.Options.UseForeColor = true;
                resources.ApplyResources(lblVppT2, "lblVppT2");
                lblVppT2.Name = "lblVppT2";
                // 
                // lblVppT3
                // 
                lblVppT3.Appearance.Font = (Font)resources.GetObject("lblVppT3.Appearance.Font");
                lblVppT3.Appearance.ForeColor = Color.Silver;
                lblVppT3.Appearance.Options.UseFont = true;
                lblVppT3.Appearance.Options.UseForeColor = true;
                resources.ApplyResources(lblVppT3, "lblVppT3");
                lblVppT3.Name = "lblVppT3";
                // 
                // lblAppT3
                // 
                lblAppT3.Appearance.Font = (Font)resources.GetObject("lblAppT3.Appearance.Font");
                lblAppT3.Appearance.ForeColor = Color.Silver;
                lblAppT3.Appearance.Options.UseFont = true;
                lblAppT3.Appearance.Options.UseForeColor = true;
                resources.ApplyResources(lblAppT3, "lblAppT3");
                lblAppT3.Name = "lblAppT3";
                // 
                // lblAppT2
                // 
                lblAppT2.Appearance.Font = (Font)resources.GetObject("lblAppT2.Appearance.Font");
                lblAppT2.Appearance.ForeColor = Color.Silver;
                lblAppT2.Appearance.Options.UseFont = true;
                lblAppT2.Appearance.Options.UseForeColor = true;
                resources.ApplyResources(lblAppT2, "lblAppT2");
                lblAppT2.Name = "lblAppT2";
                // 
                // lblAppT1
                // 
                lblAppT1.Appearance.Font = (Font)resources.GetObject("lblAppT1.Appearance.Font");
                lblAppT1.Appearance.ForeColor = Color.Silver;
                lblAppT1.Appearance.Options.UseFont = true;
                lblAppT1.Appearance.Options.UseForeColor = true;
                resources.ApplyResources(lblAppT1, "lblAppT1");
                lblAppT1.Name = "lblAppT1";
                // 
                // FrameHostDT
                // 
                resources.ApplyResources(this, "$this");
                AutoScaleMode = AutoScaleMode.None;
                BackColor = Color.Black;
                Controls.Add(lblAppT3);
                Controls.Add(lblAppT2);
                Controls.Add(lblAppT1);
                Controls.Add(lblVppT3);
                Controls.Add(lblVppT2);
                Controls.Add(lblVppT1);
                Controls.Add(lblApp1DW);
                Controls.Add(lblApp3);
                Controls.Add(lblApp2);
                Controls.Add(lblApp1);
                Controls.Add(lblVpp1DW);
                Controls.Add(lblVpp3);
                Controls.Add(lblVpp2);
                Controls.Add(lblVpp1);
                Controls.Add(lblDTWhValueDW);
                Controls.Add(lblDTWhValue);
                Controls.Add(lblTXErr);
                Controls.Add(lblDTOnOff);
                Controls.Add(lblDTSENS);
                Controls.Add(lblDTShort);
                Controls.Add(lblDTOCP);
                Controls.Add(lblDTMF);
                Controls.Add(lblDTOnTime);
                Controls.Add(lblDTAhValueDW);
                Controls.Add(lblDTAhValue);
                Controls.Add(lblDTTValueDW);
                Controls.Add(lblDTTValue);
                Controls.Add(lblDTRValueDW);
                Controls.Add(lblDTRValue);
                Controls.Add(lblDTWValueDW);
                Controls.Add(lblDTWValue);
                Controls.Add(lblDTAValueDW);
                Controls.Add(lblDTAValue);
                Controls.Add(lblDTVValueDW);
                Controls.Add(lblDTVValue);
                Name = "FrameHostDT";
                ResumeLayout(false);
                PerformLayout();
            }

        }
    }
}
