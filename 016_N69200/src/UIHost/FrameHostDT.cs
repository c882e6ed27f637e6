/*
 * Shows one channel's readings in labels: the constructor sets unit suffixes and hides the Ah/Wh
 * rows, then each ShowDisplay call pulls formatted values and status from the owner's channel and
 * updates the labels.
 */
using System.Drawing;
using System.Windows.Forms;
using N69200.Host;

namespace N69200.UIHost
{
	internal partial class FrameHostDT: UserControl
	{

		/// <summary>
		/// Must be set before ShowDisplay runs, which reads its Chl.
		/// </summary>
		public FrameHostPage FOwner;

		public FrameHostDT()
		{
			InitializeComponent();
			this.lblDTVValueDW.Text = G_AppGlobal.GetDWV(false);
			this.lblDTAValueDW.Text = G_AppGlobal.GetDWA(false);
			this.lblDTWValueDW.Text = G_AppGlobal.GetDWP(false);
			this.lblDTRValueDW.Text = G_AppGlobal.GetDWR(false);
			this.lblDTTValueDW.Text = "℃";
			this.lblDTAhValueDW.Text = "Ah";
			this.lblDTWhValueDW.Text = "Wh";
			VisibleAh(false);
		}

		public void ShowDisplay()
		{
			TChlPage chl = FOwner.Chl;
			if (chl == null)
				return;
			lblDTVValue.Text = chl.DTVValue(false);
			lblDTAValue.Text = chl.DTAValue(false);
			lblDTWValue.Text = chl.DTPValue(false);
			lblDTRValue.Text = chl.DTRValue(false);
			lblDTTValue.Text = chl.DTTValue(false);
			lblDTOnTime.Text = chl.DTOnTime();
			// Ah and Wh rows appear only in Discharge or Charge mode or when capacity Ah is
			// enabled; their texts are written only while shown.
			bool vis = (chl.ModeFunc == APIInstrument.TDevModeFunc.Discharge) || (chl.ModeFunc == APIInstrument.TDevModeFunc.Charge) || chl.CapData.EnabledCapAhV2;
			VisibleAh(vis);
			if (lblDTAhValue.Visible)
				lblDTAhValue.Text = chl.DTAh();
			if (lblDTWhValue.Visible)
				lblDTWhValue.Text = chl.DTWh();
			chl.DTOnColor(out Color ACor, out string ACaption);
			lblDTOnOff.Text = ACaption;
			lblDTOnOff.BackColor = ACor;
			lblDTOnOff.ForeColor = Color.Black;
			// The error banner is visible only while the channel's TX error object is enabled.
			lblTXErr.Visible = chl.TXErrObj.Enabled;
			if (lblTXErr.Visible)
				lblTXErr.Text = chl.TXErrObj.ShowWaitTime();
			var MF = chl.DTModeFunc(false);
			lblDTMF.Text = MF;
			lblDTSENS.Visible = chl.IsSense;
			lblDTShort.Visible = chl.IsShort;
			var S = chl.DTDevState();
			// Any non-empty device state string shows here; null or empty hides the label.
			lblDTOCP.Visible = !string.IsNullOrEmpty(S);
			if (lblDTOCP.Visible) lblDTOCP.Text = S;
		}

		public void VisibleAh(bool AValue)
		{
			lblDTAhValue.Visible = AValue;
			lblDTAhValueDW.Visible = AValue;
			lblDTWhValue.Visible = AValue;
			lblDTWhValueDW.Visible = AValue;
		}
	}
}
