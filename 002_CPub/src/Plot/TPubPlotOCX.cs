/*
 * Wraps a hosted plot control. InitObj must run before any other member: it creates the control,
 * docks it to fill the given owner and passes it the application path. Each PutYStyle method
 * labels the Y axis with the given ID using a localized quantity name, once with the unit text
 * appended and once bare. Free disposes the control.
 */
using System.Windows;
using System.Windows.Forms;
using System.Data.OleDb;
using FenveDor;
using AxNorleBex;

namespace CPub.Plot
{
    /// <summary>
    /// 绘图控件
    /// </summary>
    public class TPubPlotOCX
    {
        AxNGI2021_VAPlotX FCore;

        public void InitObj(Control AOwner)
        {
            FCore = new AxNGI2021_VAPlotX();

            FCore.BeginInit();
            FCore.Parent = AOwner;
            FCore.Dock = DockStyle.Fill;
            FCore.EndInit();

            FCore.PutLocalPath(PublicSys.afxGetAppPath());
        }

        public void Free()
        {
            FCore.Dispose();
        }

        public AxNGI2021_VAPlotX Core
        {
            get
            {
                return FCore;
            }
        }

        public void PutXTitleTime()
        {
            FCore.PutXTitle(LangV2.CommonRs.C_Time);
        }


        public void PutYStyleV(int AYID, string DW)
        {
            string s00 = LangV2.CommonRs.C_Voltage;
            // DW is appended with no separator, so any spacing or brackets must come from DW
            // itself.
            string s03 = s00 + DW;
            FCore.PutYStyle(AYID, s03, s00);
        }

        public void PutYStyleA(int AYID, string DW)
        {
            string s00 = LangV2.CommonRs.C_Current;
            string s03 = s00 + DW;
            FCore.PutYStyle(AYID, s03, s00);
        }

        public void PutYStyleP(int AYID, string DW)
        {
            string s00 = LangV2.CommonRs.C_Power;
            string s03 = s00 + DW;
            FCore.PutYStyle(AYID, s03, s00);
        }

        public void PutYStyleR(int AYID, string DW)
        {
            string s00 = LangV2.CommonRs.C_Res;
            string s03 = s00 + DW;
            FCore.PutYStyle(AYID, s03, s00);
        }
    }
}
