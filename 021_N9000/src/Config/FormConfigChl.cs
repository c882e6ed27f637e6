/*
 * Channel configuration dialog. Each tab page hosts one frame, and FPagesList holds the frames in
 * the same order as the tabs, so a tab index is also a list index. Load, EnabledEdit, validation
 * and saving are each passed to every frame in list order. The Other button opens the popup menu
 * of whichever frame's tab is selected. OK saves only after every frame passes CheckTJ.
 */
using System;
using System.Collections.Generic;
using CPub;
using DevExpress.XtraEditors;
using FenveDor;
using System.Windows.Forms;

namespace N9000.Config
{
    internal partial class FormConfigChl : TCustomDlgFormV2
    {
        //=======================================================
        private List<FrameCustomConfigChl> FPagesList;
        private Boolean FEnabledEdit;

        //=======================================================
        public FormConfigChl()
        {
            InitializeComponent();

            FPagesList = new List<FrameCustomConfigChl>();

            FrameCustomConfigChl Item = new FrameConfigChlNB101();
            // Count is read before Add, so the two frames get the names "FrameConfigChl0" and
            // "FrameConfigChl1".
            Item.Name = String.Format("FrameConfigChl{0}", FPagesList.Count);
            Item.Parent = tbsNB101;
            FPagesList.Add(Item);

            Item = new FrameConfigChlNB102();
            Item.Name = String.Format("FrameConfigChl{0}", FPagesList.Count);
            Item.Parent = tbsNB102;
            FPagesList.Add(Item);


            // Dock is set after each frame has its parent tab page, so the frame fills that page.
            for (int i = 0; i < FPagesList.Count; i++)
            {
                FPagesList[i].Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }

        /// <summary>
        /// Frames receive EvtFormLoad here, after the constructor has created and parented them,
        /// and in list order.
        /// </summary>
        private void FormConfigChl_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < FPagesList.Count; i++)
            {
                FPagesList[i].EvtFormLoad();
            }
        }

        /// <summary>
        /// The setter stores the flag and pushes it to every frame; the getter returns only the
        /// stored flag and does not ask the frames.
        /// </summary>
        public Boolean EnabledEdit
        {
            set
            {
                FEnabledEdit = value;
                foreach (var item in FPagesList)
                {
                    item.EnabledEdit(value);
                }
            }
            get { return FEnabledEdit; }
        }

        //=======================================================
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
                return;

            // Both pages save inside one transaction so their settings are written together.
            // EndTrans runs in finally and commits only if every SaveData succeeded; otherwise the
            // transaction is rolled back and the exception still propagates before FIsUpdate is set.
            G_DBMain.AfxdmDBMain.BeginTrans();
            Boolean saved = false;
            try
            {
                foreach (var item in FPagesList)
                {
                    item.SaveData();
                }
                saved = true;
            }
            finally
            {
                G_DBMain.AfxdmDBMain.EndTrans(saved);
            }

            // Reached only when no SaveData call threw, so FIsUpdate marks a completed save.
            FIsUpdate = true;
            Close();
        }

        private void btnOnther_Click(object sender, EventArgs e)
        {
            if (SelectedItem != null)
            {
                SelectedItem.ShowPmp(MousePosition);
            }
        }

        /// <summary>
        /// Returns the frame at the selected tab's index; this works only while tabs and FPagesList
        /// share an order. A negative index, meaning no tab is selected, gives null.
        /// </summary>
        private FrameCustomConfigChl SelectedItem
        {
            get
            {
                if (pgcPages.SelectedTabPageIndex < 0)
                {
                    return null;
                }
                return FPagesList[pgcPages.SelectedTabPageIndex];
            }
        }

        /// <summary>
        /// Stops at the first frame that fails and shows only that frame's message, so later frames
        /// are not checked.
        /// </summary>
        private Boolean CheckTJ()
        {
            Boolean result = false;

            String strMsg;
            foreach (var item in FPagesList)
            {
                if (!item.CheckTJ(out strMsg))
                {
                    PublicSys.InfMsg(strMsg);
                    return result;
                }
            }
            return true;
        }
    }
}
