/*
 * Hosts a set of device pages in a tab control with no tab headers, switched by a column of
 * buttons on the left whose Tag holds the tab index. The constructor builds one host page for each
 * of the NB101 and NB102 tabs and keeps them in a list whose order must match the tab order, since
 * one index addresses both. Message, timer, error, channel, connection and stop calls from the
 * owner are passed to every page in the list. On connect, only the buttons for device types the
 * host reports are shown, the first page is selected and its view menus go out through
 * OnChangedViewMenus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using N9000.UIHost.NB101;
using N9000.UIHost.NB102;

namespace N9000.UIHost
{
    internal partial class FrameMPage : UserControl
    {
        /// <summary>
        /// Pages in tab order: index i belongs to tab i, so adding them out of order would select
        /// one tab and report another page's menus.
        /// </summary>
        private List<FrameCustomHostPageMain> FFraPageList;

        /// <summary>
        /// Page last chosen by ShowPage; it stays null until a page is shown and is left unchanged
        /// when the NB103 index is picked.
        /// </summary>
        private FrameCustomHostPageMain FSelectedItem;

        public EventHandler OnChangedViewMenus { get; set; }

        public FrameMPage()
        {
            InitializeComponent();
            // Each button's Tag is its tab index, and all three share one click handler that reads
            // the Tag back; e.g. NB102 carries 1 and selects the second tab.
            btnPageNB101.Tag = 0;
            btnPageNB101.Click += btnPageNB101_Click;
            btnPageNB102.Tag = 1;
            btnPageNB102.Click += btnPageNB101_Click;
            btnPageNB103.Tag = 2;
            btnPageNB103.Click += btnPageNB101_Click;
            // NB103 starts hidden; UpdateConnectZT sets its visibility on connect.
            btnPageNB103.Visible = false;

            FFraPageList = new List<FrameCustomHostPageMain>();
            FrameCustomHostPageMain aFra = new N9000.UIHost.NB101.FrameHostPageMain();
            aFra.Parent = tbsPageNB101;
            FFraPageList.Add(aFra);
            aFra = new N9000.UIHost.NB102.FrameHostPageMain();
            aFra.Parent = tbsPageNB102;
            FFraPageList.Add(aFra);
            for (int iSub = 0; iSub < FFraPageList.Count; iSub++)
            {
                FFraPageList[iSub].Dock = DockStyle.Fill;
            }
            // With tab headers hidden, the side buttons are the only way to switch pages.
            pgcPages.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            // The frame stays hidden until UpdateConnectZT reports a connection.
            Visible = false;
        }

        private void btnPageNB101_Click(object sender, EventArgs e)
        {
            // The Tag was set as a boxed int in the constructor, and Convert.ToInt32 turns it back
            // into the page index.
            int I = Convert.ToInt32((sender as DevExpress.XtraEditors.SimpleButton).Tag);
            ShowPage(I);
        }

        /// <summary>
        /// AID indexes both the tab control and FFraPageList. NB103 (2) has a tab but no host page,
        /// so its tab is shown empty.
        /// </summary>
        private void ShowPage(int AID)
        {
            pgcPages.SelectedTabPageIndex = AID;
            if (AID >= FFraPageList.Count) return;
            FSelectedItem = FFraPageList[AID];
            if (OnChangedViewMenus != null)
            {
                TEventSelectedItemArgs e = new TEventSelectedItemArgs();
                e.Selected = FSelectedItem.GetpmView();
                OnChangedViewMenus(this, e);
            }
        }

        public void DoWMObject(object AObj)
        {
            foreach (FrameCustomHostPageMain aItem in FFraPageList)
            {
                aItem.DoWMObject(AObj);
            }
        }

        public void DoTimerRefrash()
        {
            // Every page's listener runs before any page refreshes its data.
            foreach (FrameCustomHostPageMain aItem in FFraPageList)
            {
                aItem.DoListener();
            }
            foreach (FrameCustomHostPageMain aItem in FFraPageList)
            {
                aItem.DoRefrashData();
            }
        }

        public void DoTimerDataFile()
        {
            foreach (FrameCustomHostPageMain aItem in FFraPageList)
            {
                aItem.DoTimerDataFile();
            }
        }

        public void DoClearError()
        {
            foreach (FrameCustomHostPageMain aItem in FFraPageList)
            {
                aItem.DoClearError();
            }
        }

        public void UpdateChl()
        {
            foreach (FrameCustomHostPageMain aItem in FFraPageList)
            {
                aItem.UpdateChl();
            }
        }

        public void UpdateConnectZT(bool AbConnected)
        {
            // Button visibility is recomputed only on connect; on disconnect the buttons keep
            // their last state.
            if (AbConnected)
            {
                btnPageNB101.Visible = G_AppGlobal.AfxHostObj.HasDevLX("NB101");
                btnPageNB102.Visible = G_AppGlobal.AfxHostObj.HasDevLX("NB102");
                btnPageNB103.Visible = G_AppGlobal.AfxHostObj.HasDevLX("NB103");
            }
            foreach (FrameCustomHostPageMain aItem in FFraPageList)
            {
                aItem.UpdateConnectZT(AbConnected);
            }
            // Pages learn of the connection before the first page is shown, so its view menus are
            // reported after it has updated.
            if (AbConnected)
            {
                ShowPage(0);
            }
            Visible = AbConnected;
            BringToFront();
        }

        public void PutStopAll()
        {
            foreach (FrameCustomHostPageMain aItem in FFraPageList)
            {
                aItem.PutStopAll();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
