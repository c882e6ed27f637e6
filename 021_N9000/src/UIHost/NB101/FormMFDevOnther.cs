/*
 * Lists one NB101 channel's port, IDs, version, ratings and current ranges in a modal dialog
 * opened through IFormProp. The caller sets the caption with PutMF, then passes channels with
 * PutChl, which rebuilds the table from the first channel's THostChlNB101. Closing the dialog
 * writes nothing back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPub;
using CPubBattery.APIInstrument;
using FenveDor;
using N8352.APIInstrument;
using N9000.Host;

namespace N9000.UIHost.NB101
{
    /// <summary>
    /// MF_DevOnther: 设备的其它参数 of the first chosen channel, as the board gives them: firmware
    /// version, the ratings of its card (MC8K) and the current ranges it offers (LoadDLRangeTwo).
    /// The NB101 files name no writable register for this page, so it only shows them.
    /// </summary>
    internal class FormMFDevOnther : TCustomDlgFormV2, IFormProp
    {
        /// <summary>
        /// Holds the channels that were passed in; only item 0 feeds the table.
        /// </summary>
        private TChlPageList FChlList;
        private ListView lvParams;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public FormMFDevOnther()
        {
            InitializeComponent();
            FChlList = new TChlPageList();
        }

        /// <summary>
        /// This replaces the caption outright, so it must come before PutChl, which appends the
        /// channel name to whatever Text already holds.
        /// </summary>
        public void PutMF(TDevPropFunc AMF)
        {
            this.Text = NAPIConst.GetDevPropLongStr(AMF);
        }

        /// <summary>
        /// A list given together with a channel replaces it; the values come from the first
        /// channel.
        /// </summary>
        public void PutChl(TCustomChlPage AChl, TChlPageList AList)
        {
            if (AChl != null)
            {
                FChlList.Clear();
                FChlList.Add(AChl);
            }
            if (AList != null)
            {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }
            // With several channels the caption gets no channel name, though the values still come
            // from the first one.
            if (FChlList.Count == 1)
                this.Text = this.Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            if (FChlList.Count > 0)
                ShowParams(FChlList.GetItemNB101(0).HostChl);
        }

        private void AddParam(string AName, string AValue)
        {
            lvParams.Items.Add(new ListViewItem(new string[] { AName, AValue }));
        }

        /// <summary>
        /// The rows are cleared first, so a second PutChl shows only the new channel. The version
        /// is shown with three decimals (1.5 becomes "1.500"), and each rating label carries its
        /// unit text from G_AppGlobal.
        /// </summary>
        private void ShowParams(THostChlNB101 AChl)
        {
            lvParams.Items.Clear();
            AddParam("Port", AChl.PortName);
            AddParam("SysID", AChl.FSysID.ToString());
            AddParam("Version", AChl.ProgVer.ToString("0.000"));
            AddParam("Rated" + G_AppGlobal.GetDWV(true), AChl.FRatedV.ToString());
            AddParam("Rated" + G_AppGlobal.GetDWA(true), AChl.FRatedA.ToString());
            AddParam("Rated" + G_AppGlobal.GetDWP(true), AChl.FRatedP.ToString());
            TStringList LRanges = new TStringList();
            // Only the range texts are used; the code list is discarded and the texts are joined
            // with "; ", so two ranges A and B read "A; B".
            AChl.LoadDLRangeTwo(LRanges, new List<int>(), false);
            AddParam(LangMRs.FrameHostDT_ARange, string.Join("; ", LRanges.ToArray()));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        DialogResult IFormProp.ShowDialog()
        {
            return this.ShowDialog();
        }

        /// <summary>
        /// The layout is built in code: a two-column details list with empty headers and one
        /// button, captioned OK, that only closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvParams = new ListView();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lvParams.Name = "lvParams";
            this.lvParams.View = View.Details;
            this.lvParams.SetBounds(8, 8, 384, 220);
            this.lvParams.Columns.Add("", 150);
            this.lvParams.Columns.Add("", 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "OK";
            this.btnCancel.SetBounds(302, 236, 90, 25);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(400, 270);
            this.Controls.Add(this.lvParams);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormMFDevOnther";
            this.ResumeLayout(false);
        }
    }
}
