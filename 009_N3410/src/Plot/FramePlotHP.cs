using System.Windows.Forms;
using CPub;
using CPub.LangV2;
using CPub.Plot;
using N3410.DataFX;
using N3410.Host;

namespace N3410.Plot
{
    /// <summary>
    /// 实时曲线: the voltage and current of every channel of one port over time, one line per
    /// channel on each of the two Y axes (voltage axis 0, current axis 1).
    /// </summary>
    internal class FramePlotHP : UserControl
    {
        private TPubPlotOCX FPlotCtrl;
        private int FYID_V;
        private int FYID_A = 1;

        public FramePlotHP()
        {
            FPlotCtrl = new TPubPlotOCX();
            FPlotCtrl.InitObj(this);
        }

        public void InitStyle()
        {
            FPlotCtrl.Core.PutPlotMode((int)TPlotMode.VA);
            FPlotCtrl.Core.PutLangID(TAppPublic.LangID);
            FPlotCtrl.PutXTitleTime();
            FPlotCtrl.PutYStyleV(FYID_V, TAppPublic.GetVDW(true));
            FPlotCtrl.PutYStyleA(FYID_A, TAppPublic.GetADW(true));
        }

        public void InitPlotYRange(double AUMin, double AUMax, double AIMin, double AIMax)
        {
            FPlotCtrl.Core.UpdateYRange(FYID_V, AUMin, AUMax);
            FPlotCtrl.Core.UpdateYRange(FYID_A, AIMin, AIMax);
            FPlotCtrl.Core.DoLineLayout();
        }

        public void InitShow()
        {
            FPlotCtrl.Core.InitShow();
            FPlotCtrl.Core.ClearData();
        }

        /// <summary>
        /// Channel page i gets line 2i on the voltage axis and 2i+1 on the current axis, in the
        /// colour index i.
        /// </summary>
        public void InitChl(TChlPageList AChlList)
        {
            FPlotCtrl.Core.ClearChl(FYID_V);
            FPlotCtrl.Core.ClearChl(FYID_A);
            for (int i = 0; i < AChlList.Count; i++)
            {
                string vCaption = AChlList[i].DevID.GetCaption();
                FPlotCtrl.Core.AddChl(FYID_V, i * 2, vCaption, i);
                FPlotCtrl.Core.AddChl(FYID_A, i * 2 + 1, vCaption, i);
            }
        }

        public void AddData(TChlPage AChl, TRXTimeSliceList AList)
        {
            int vLine = AChl.BindIndex * 2;
            for (int i = 0; i < AList.Count; i++)
            {
                double X = AList[i].SysTime.ToOADate();
                FPlotCtrl.Core.AddChlLine(vLine, X, AList[i].VValue);
                FPlotCtrl.Core.AddChlLine(vLine + 1, X, AList[i].AValue);
            }
        }
    }
}
