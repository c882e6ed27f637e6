/*
 * Shows a sequence's item list in a read-only tree that refreshes itself. The constructor sets two
 * column captions, BindSEQ supplies the sequence object, and showing the form starts a timer whose
 * every tick rebuilds all rows from that object. BindSEQ must therefore be called before the form
 * is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ALSAVIA.HostAutotest;

namespace ALSAVIA.UIHost.SEQ
{
    internal partial class FormSEQXMRun : Form
    {
        private THostSEQProc FData;
        /// <summary>
        /// Zero-based column positions; InitDataSource adds one, so the captions land on columns 1
        /// and 2.
        /// </summary>
        private const int CCol_Info1_n = 0;
        private const int CCol_Info2_n = 1;
        private const int CCol_Info3_n = 2;
        private const int CCol_Info4_n = 3;
        private const int CCol_Info5_n = 4;

        private const string CCol_Info1 = "CCol_Info1";
        private const string CCol_Info2 = "CCol_Info2";
        private const string CCol_Info3 = "CCol_Info3";
        private const string CCol_Info4 = "CCol_Info4";
        private const string CCol_Info5 = "CCol_Info5";

        public FormSEQXMRun()
        {
            InitializeComponent();

            InitDataSource();
        }


        public void BindSEQ(THostSEQProc AEQ)
        {
            FData = AEQ;
        }


        private void InitDataSource()
        {
            // Columns 1 and 2 get date captions and a wider 200-pixel width.
            lstData.Columns[CCol_Info1_n + 1].Caption = "开始日期";
            lstData.Columns[CCol_Info1_n + 1].Width = 200;
            lstData.Columns[CCol_Info2_n + 1].Caption = "结束日期";
            lstData.Columns[CCol_Info2_n + 1].Width = 200;
        }


        private DataTable GetDataSource()
        {
            // Returns null whenever the source is not a DataTable, including when nothing is
            // bound.
            if (lstData.DataSource is DataTable)
                return (DataTable)lstData.DataSource;

            return null;
        }

        private void FormSEQXMRun_Shown(object sender, EventArgs e)
        {
            // Every 1500 ms the list is rebuilt in full.
            tmrRefrash.Interval = 1500;
            tmrRefrash.Enabled = true;
        }

        private void RefrashList()
        {
            lstData.BeginUpdate();
            try
            {
                // Clears existing rows so repeated ticks never duplicate items.
                lstData.Nodes.Clear();

                for (int i = 0; i < FData.XMList.Count; i++)
                {
                    THostSEQItem tem = FData.XMList[i];

                    // Values 0 to 4 fill the five columns in order.
                    object[] objs = new object[] {tem.DTValue(0),
                            tem.DTValue(1),tem.DTValue(2),
                            tem.DTValue(3),tem.DTValue(4)};

                    lstData.AppendNode(objs, null);
                }

                // A trailing row carries only the loop count, in the first column.
                lstData.AppendNode(new object[] { FData.DTLoopNum() }, null);

                lstData.ExpandAll();
            }
            finally
            {
                // Runs even if reading the data throws, so the tree is never left frozen.
                lstData.EndUpdate();
            }
        }

        private void tmrRefrash_Tick(object sender, EventArgs e)
        {
            RefrashList();
        }

        
    }
}
