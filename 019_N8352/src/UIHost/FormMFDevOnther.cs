using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CPubBattery.APIInstrument;
using FenveDor;
using N8352.Host;

namespace N8352.UIHost
{
    /// <summary>
    /// 设备的其它参数 (021 UIHost/NB101 FormMFDevOnther) of the first chosen channel, as the
    /// board gives them: port, SysID, firmware version, ratings and the current ranges it offers
    /// (LoadDLRangeTwo). No register is named for this page, so it only shows them; no mode is set.
    /// </summary>
    internal class FormMFDevOnther : FormCustomMF
    {
        private ListView lvParams;

        public FormMFDevOnther()
        {
            lvParams = new ListView();
            lvParams.Name = "lvParams";
            lvParams.View = View.Details;
            lvParams.Location = new Point(12, 14);
            lvParams.Size = new Size(380, 200);
            lvParams.Columns.Add("", 150);
            lvParams.Columns.Add("", 220);
            pnlWork.Controls.Add(lvParams);
            pnlWork.Height = lvParams.Bottom + 10;
            ClientSize = new Size(lvParams.Right + 30, pnlWork.Bottom + 44);
        }

        public void PutMF(TDevPropFunc AMF)
        {
            Text = N8352.APIInstrument.NAPIConst.GetDevPropLongStr(AMF);
            chkON.Visible = false;
            btnCancel.Visible = false;
        }

        private void AddParam(string AName, string AValue)
        {
            lvParams.Items.Add(new ListViewItem(new string[] { AName, AValue }));
        }

        protected override void LoadChlRows(TChlPage AChl)
        {
            THostChl LChl = AChl.HostChl;
            lvParams.Items.Clear();
            AddParam("Port", LChl.PortName);
            AddParam("SysID", LChl.FSysID.ToString());
            AddParam("Version", LChl.ProgVer.ToString("0.000"));
            AddParam("Rated" + G_AppGlobal.GetDWV(true), LChl.FRatedV.ToString());
            AddParam("Rated" + G_AppGlobal.GetDWA(true), LChl.FRatedA.ToString());
            AddParam("Rated" + G_AppGlobal.GetDWP(true), LChl.FRatedP.ToString());
            TStringList LRanges = new TStringList();
            LChl.LoadDLRangeTwo(LRanges, new List<int>(), false);
            AddParam(LangMRs.FrameHostDT_ARange, string.Join("; ", LRanges.ToArray()));
        }
    }
}
