/*
 * Hosts three channel plot items, each docked to fill one tab page, and forwards chart commands to
 * them. FFraPlotList holds the items in tab order, so channel index 0 is the first tab and 2 is
 * the third. Most public methods loop over all three items; AddLine alone targets one. BeginUpdate
 * and EndUpdate wrap the cores' own update calls and should be used as a pair.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace N3410.DataFX
{
    public partial class FrameFXPlot : UserControl
    {
        private FrameFXPlotCHItem FFraPlotCH1;
        private FrameFXPlotCHItem FFraPlotCH2;
        private FrameFXPlotCHItem FFraPlotCH3;

        private List<FrameFXPlotCHItem> FFraPlotList;
        public FrameFXPlot()
        {
            InitializeComponent();
            FFraPlotList = new List<FrameFXPlotCHItem>();
            FFraPlotCH1 = new FrameFXPlotCHItem();
            FFraPlotCH1.Parent = tbsCH1;
            FFraPlotCH1.Dock = DockStyle.Fill;
            FFraPlotCH2 = new FrameFXPlotCHItem();
            FFraPlotCH2.Parent = tbsCH2;
            FFraPlotCH2.Dock = DockStyle.Fill;

            FFraPlotCH3 = new FrameFXPlotCHItem();
            FFraPlotCH3.Parent = tbsCH3;
            FFraPlotCH3.Dock = DockStyle.Fill;
            FFraPlotList.Add(FFraPlotCH1);
            FFraPlotList.Add(FFraPlotCH2);
            FFraPlotList.Add(FFraPlotCH3);

            PlotInitStyle();
        }

        /// <summary>
        /// Each item's style is set before InitShow is called on it.
        /// </summary>
        void PlotInitStyle() 
        {
            for (int i = 0; i < FFraPlotList.Count; i++)
            {
                FFraPlotList[i].InitStyle();
                FFraPlotList[i].InitShow();
            }
        }

        void PlotLoadData(TFXDataMgr AMgr) { }


        /// <summary>
        /// Calls BeginMyUpdate on each item's Core; a matching EndUpdate call takes the cores out
        /// of that state.
        /// </summary>
        public void BeginUpdate() 
        {
            for (int i = 0; i < FFraPlotList.Count; i++)
            {
                FFraPlotList[i].Core.BeginMyUpdate();
            }
        }

        public void EndUpdate() 
        {
            for (int i = 0; i < FFraPlotList.Count; i++)
            {
                FFraPlotList[i].Core.EndMyUpdate();
            }
        }

        public void ClearData() 
        {
            for (int i = 0; i < FFraPlotList.Count; i++)
            {
                FFraPlotList[i].Core.ClearData();
            }
        }

        /// <summary>
        /// The axes take OLE Automation dates, which count days as a double, so two times twelve
        /// hours apart differ by 0.5.
        /// </summary>
        public void SetXAxisMinMax(DateTime AMin, DateTime AMax) 
        {
            for (int i = 0; i < FFraPlotList.Count; i++)
            {
                FFraPlotList[i].SetXAxisMinMax(AMin.ToOADate(), AMax.ToOADate());
            }
        }

        /// <summary>
        /// Every channel gets the same fixed Y ranges, whatever data has been loaded.
        /// </summary>
        public void UpdateYRange()
        {
            for (int i = 0; i < FFraPlotList.Count; i++)
            {
                FFraPlotList[i].InitPlotYRange(0, 12, 0, 2);
            }
        }

        /// <summary>
        /// ACH is a zero-based index into the three items; values outside 0 to 2 make the list
        /// indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public void AddLine(int ACH, DateTime ASysTime, double AV, double AA) 
        {
            FFraPlotList[ACH].AddData(ASysTime, AV, AA);
        }

    }
}
