/*
 * A WinForms user control that implements IPlot by forwarding each call to a TPubPlotOCX plot
 * object created in its constructor. InitShow first sets the titles of a voltage axis and a
 * current axis from the data manager's file settings, then shows the plot. Points come in through
 * AddLine and its voltage and current wrappers, with timestamps turned into OLE Automation dates
 * so that points and X-range updates use one numeric scale. BeginUpdate and EndUpdate pass through
 * to the core's update calls, and ClearData empties it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PRIRODOR.DataFX
{
    internal class FramePlot : UserControl, IPlot
    {

        /// <summary>
        /// Series ids handed to the plot core to pick the Y axis a call applies to.
        /// </summary>
        private int FYID_A = 1;
        private int FYID_P = 2;
        private int FYID_R = 3;

        /// <summary>
        /// Has no initializer, so the voltage series id is 0.
        /// </summary>
        private int FYID_V;

        private System.ComponentModel.IContainer components;

        public FramePlot()
        {
            InitializeComponent();

            // The plot object is bound to this control by InitObj, and every later call reaches it
            // through Core.
            FPlotCtrl = new CPub.Plot.TPubPlotOCX();
            FPlotCtrl.InitObj(this);
        }

        CPub.Plot.TPubPlotOCX FPlotCtrl;

        /// <summary>
        /// Docking to fill is applied only when a parent is given; passing null detaches the
        /// control and leaves Dock as it was.
        /// </summary>
        public void PutParent(System.Windows.Forms.Control AParent)
        {
            this.Parent = AParent;
            if (this.Parent != null)
            {
                this.Dock = DockStyle.Fill;
            }
        }

        void InitStyle(TFXDataMgr AMgr)
        {
            var ALangID = AfxPRIRODOR.GetLangID();
            FPlotCtrl.Core.PutPlotMode(1);
            FPlotCtrl.Core.PutLangID(ALangID);

            FPlotCtrl.Core.PutXTitle(CPub.LangV2.CommonRs.C_Time); //default name

            string STitle;

            string SName = CPub.LangV2.CommonRs.C_Voltage;
            // The suffix comes from the file's own Vdw value when the file enables it, otherwise
            // from the application-wide GetVDW.
            if (AMgr.DmFile.EnabledVdw)
            {
                STitle = SName + AfxPRIRODOR.GetVDW(true, AMgr.DmFile.Vdw);
            }
            else
            {
                STitle = SName + CPub.TAppPublic.GetVDW(true);
            }
            // The full title (name plus suffix) and the bare name are passed separately.
            FPlotCtrl.Core.PutYStyle(FYID_V, STitle, SName);

            SName = CPub.LangV2.CommonRs.C_Current;
            if (AMgr.DmFile.EnabledAdw)
            {
                STitle = SName + AfxPRIRODOR.GetADW(true, AMgr.DmFile.Adw);
            }
            else
            {
                STitle = SName + CPub.TAppPublic.GetADW(true);
            }
            FPlotCtrl.Core.PutYStyle(FYID_A, STitle, SName);
        }

        public void InitShow(TFXDataMgr AMgr)
        {
            // Axis styles are put in place before the core's InitShow runs.
            InitStyle(AMgr);
            FPlotCtrl.Core.InitShow();
        }

        public void BeginUpdate()
        {
            FPlotCtrl.Core.BeginMyUpdate();
        }

        public void EndUpdate()
        {
            FPlotCtrl.Core.EndMyUpdate();
        }

        public void ClearData()
        {
            FPlotCtrl.Core.ClearData();
        }

        public void AddLine(int AYID, DateTime ASystime, double AValue)
        {
            // ToOADate counts days since 30 Dec 1899 as a double, so noon on 1 Jan 1900 becomes
            // 2.5.
            FPlotCtrl.Core.AddLine(AYID, ASystime.ToOADate(), AValue);
        }

        public void AddLineV(DateTime ASystime, double AValue)
        {
            AddLine(FYID_V, ASystime, AValue);
        }

        public void AddLineA(DateTime ASystime, double AValue)
        {
            AddLine(FYID_A, ASystime, AValue);
        }

        public void AddLineP(DateTime ASystime, double AValue)
        {
            
        }

        public void AddLineR(DateTime ASystime, double AValue)
        {
            
        }

        /// <summary>
        /// Takes values already in OA-date days, the same X scale that AddLine uses.
        /// </summary>
        public void UpdateXRange(double AMin, double AMax)
        {
            FPlotCtrl.Core.UpdateXRange(AMin, AMax);
        }

        public void UpdateXRange(DateTime AMin, DateTime AMax)
        {
            FPlotCtrl.Core.UpdateXRange(AMin.ToOADate(), AMax.ToOADate());
        }

        public void InitPlotYRange(double AUMin, double AUMax, double AIMin, double AIMax)
        {
            FPlotCtrl.Core.UpdateYRange(FYID_V, AUMin, AUMax);
            // The current axis starts one below AIMin, so AIMin 0 and AIMax 10 give a range of -1
            // to 10. DoLineLayout then applies both ranges.
            FPlotCtrl.Core.UpdateYRange(FYID_A, AIMin-1, AIMax);
            FPlotCtrl.Core.DoLineLayout();
        }

        public void InitPlotYRangeV(double AMin, double AMax)
        {
            
        }

        public void InitPlotYRangeA(double AMin, double AMax)
        {
            
        }

        public void InitPlotYRangeP(double AMin, double AMax)
        {
            
        }

        public void InitPlotYRangeR(double AMin, double AMax)
        {
            
        }

        public void UpdateLayout()
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FramePlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "FramePlot";
            this.Size = new System.Drawing.Size(863, 568);
            this.ResumeLayout(false);
        }
    }
}
