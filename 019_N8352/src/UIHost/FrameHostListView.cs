/*
 * Each channel page gets one row in a table. AddChl appends the page to FChlList and adds a row
 * whose Tag holds that page, with blank cells for every remaining column. DoRefrashData then
 * overwrites each row's cells from the page in its Tag. Double-click passes the first selected
 * row's page to OnOpenChl. ClearChl empties both the list and the rows, so a caller rebuilding the
 * table clears first, or rows repeat.
 */
using System;
using System.Windows.Forms;
using CPub;
using N8352.Host;
using LangV2 = CPub.LangV2;

namespace N8352.UIHost
{
    /// <summary>
    /// 通道列表页: one row per channel page with its live values, refreshed by DoRefrashData. A
    /// double-click on a row asks the host frame to open that channel's page (OnOpenChl).
    /// </summary>
    internal class FrameHostListView : UserControl
    {
        private ListView lvChl;
        /// <summary>
        /// Pages in the order they were added, matching the row order. Refresh and double-click
        /// read the page from each row's Tag, not from this list.
        /// </summary>
        private TChlPageList FChlList;

        /// <summary>
        /// Raised with the page of the first selected row; left unraised when nothing subscribes.
        /// </summary>
        public event Action<TChlPage> OnOpenChl;

        public FrameHostListView()
        {
            FChlList = new TChlPageList();
            lvChl = new ListView();
            lvChl.Name = "lvChl";
            lvChl.Dock = DockStyle.Fill;
            lvChl.View = View.Details;
            lvChl.FullRowSelect = true;
            lvChl.HideSelection = false;
            lvChl.Columns.Add(CPubBattery.LangMRs.CCol_ChlName, 80);
            lvChl.Columns.Add(CPubBattery.LangMRs.CCol_ON, 60);
            lvChl.Columns.Add(CPubBattery.LangMRs.CCol_FunMode, 70);
            lvChl.Columns.Add(LangV2.CommonRs.C_Voltage + G_AppGlobal.GetDWV(true), 90);
            lvChl.Columns.Add(LangV2.CommonRs.C_Current + G_AppGlobal.GetDWA(true), 90);
            lvChl.Columns.Add(LangV2.CommonRs.C_Power + G_AppGlobal.GetDWP(true), 90);
            lvChl.Columns.Add("Ah" + G_AppGlobal.GetDWAh(true), 80);
            lvChl.Columns.Add(CPubBattery.LangMRs.CCol_OnTime, 80);
            lvChl.Columns.Add(CPubBattery.LangMRs.CCol_ZTExp, 120);
            lvChl.DoubleClick += new EventHandler(lvChl_DoubleClick);
            Controls.Add(lvChl);
        }

        public void ClearChl()
        {
            FChlList.Clear();
            lvChl.Items.Clear();
        }

        public void AddChl(TChlPage AChl)
        {
            FChlList.Add(AChl);
            ListViewItem LItem = lvChl.Items.Add(AChl.DevID.GetCaption());
            // Starts at 1 because the item text fills column 0. With the nine columns above this
            // adds eight empty subitems, so DoRefrashData can index SubItems[1] to [8].
            for (int i = 1; i < lvChl.Columns.Count; i++)
            {
                LItem.SubItems.Add("");
            }
            // The Tag is the row's only link back to its page.
            LItem.Tag = AChl;
        }

        /// <summary>
        /// 刷新显示: the channel's texts as TChlPage formats them.
        /// </summary>
        public void DoRefrashData()
        {
            for (int i = 0; i < lvChl.Items.Count; i++)
            {
                ListViewItem LItem = lvChl.Items[i];
                TChlPage LChl = (TChlPage)LItem.Tag;
                // One call gives column 1 both its on-state text and its colour.
                LChl.DTOnColor(out System.Drawing.Color LColor, out string LOn);
                LItem.SubItems[1].Text = LOn;
                LItem.SubItems[1].BackColor = LColor;
                LItem.SubItems[2].Text = LChl.DTModeFunc();
                LItem.SubItems[3].Text = LChl.DTVValue(false);
                LItem.SubItems[4].Text = LChl.DTAValue(false);
                LItem.SubItems[5].Text = LChl.DTPValue(false);
                LItem.SubItems[6].Text = LChl.DTAhValue(false);
                LItem.SubItems[7].Text = LChl.DTOnTime();
                LItem.SubItems[8].Text = LChl.DTDevState();
            }
        }

        private void lvChl_DoubleClick(object sender, EventArgs e)
        {
            // Does nothing when no row is selected or no handler is attached.
            if (lvChl.SelectedItems.Count > 0 && OnOpenChl != null)
            {
                OnOpenChl((TChlPage)lvChl.SelectedItems[0].Tag);
            }
        }
    }
}
