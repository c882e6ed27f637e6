using System;
using System.Windows.Forms;

namespace ALSAVIA.UIHost.SEQV2
{
    /// <summary>
    /// Channel list of the SEQ V2 dialog: one row per sequence (channel caption and its run count,
    /// 循环次数). Choosing a row hands its TSEQScripts to OnSelectedItem; SaveData writes the edited
    /// run counts back to the sequences.
    /// </summary>
    internal class FrameSEQChlListV2 : UserControl
    {
        private DataGridView grdList;
        private TSEQScriptsList FList;

        public EventSEQHandlerSelectChl OnSelectedItem;

        public FrameSEQChlListV2()
        {
            FList = new TSEQScriptsList();
            grdList = new DataGridView();
            grdList.Name = "grdList";
            grdList.Dock = DockStyle.Fill;
            grdList.AllowUserToAddRows = false;
            grdList.AllowUserToDeleteRows = false;
            grdList.RowHeadersVisible = false;
            grdList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdList.MultiSelect = false;
            grdList.Columns.Add("colCH", "通道");
            grdList.Columns.Add("colRunCount", "循环次数");
            grdList.Columns[0].ReadOnly = true;
            grdList.SelectionChanged += new EventHandler(grdList_SelectionChanged);
            Controls.Add(grdList);
        }

        /// <summary>
        /// Shows AList, row i for AList[i], and selects the first row.
        /// </summary>
        public void LoadData(TSEQScriptsList AList)
        {
            FList = AList;
            grdList.Rows.Clear();
            for (int i = 0; i < AList.Count; i++)
            {
                grdList.Rows.Add(AList[i].DevID.GetCaption(), AList[i].Config.RunCount.ToString());
            }
            if (grdList.Rows.Count > 0)
            {
                grdList.Rows[0].Selected = true;
                DoSelected(0);
            }
        }

        /// <summary>
        /// A run count that is not a whole number of 0 or more keeps the sequence's old value.
        /// </summary>
        public void SaveData()
        {
            grdList.EndEdit();
            for (int i = 0; i < FList.Count && i < grdList.Rows.Count; i++)
            {
                int LCount = FenveDor.PublicSys.StrToIntDef(Convert.ToString(grdList.Rows[i].Cells[1].Value), -1);
                if (LCount >= 0)
                {
                    FList[i].Config.RunCount = LCount;
                }
            }
        }

        private void DoSelected(int AIndex)
        {
            if (OnSelectedItem == null || AIndex < 0 || AIndex >= FList.Count)
                return;
            EventSEQHandlerSelectedArgs LArgs = new EventSEQHandlerSelectedArgs();
            LArgs.Selected = FList[AIndex];
            OnSelectedItem(this, LArgs);
        }

        private void grdList_SelectionChanged(object sender, EventArgs e)
        {
            if (grdList.CurrentRow != null)
            {
                DoSelected(grdList.CurrentRow.Index);
            }
        }
    }
}
