/*
 * A base panel that each mode-function tab derives from: it binds to a channel page and supplies
 * the shared plumbing those tabs use. Static helpers convert between the range display strings and
 * TDevCCRange or its integer code. Protected Read/Write wrappers pass register access through to
 * FChl.HostChl, so Chl must be set before any of them, RangeConfig or PutCmdDevFunc is used.
 * Subclasses fill in the virtual hooks MgrData, ReadValueRange, PutCmd, TryCheckTJ and DoCapData.
 * ReadCS and CheckTJ call those hooks in a fixed order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FenveDor;
using CPub;

using N6900.APIInstrument;
using N6900.Host;

namespace N6900.UIHost
{
    /// <summary>
    /// 通道界面功能自定义模块 操作基类
    /// </summary>
    internal class FrameCustomMF : UserControl
    {
        /// <summary>
        /// Shared hint helper; PutLabelHint registers this control with it and GetLabelHint queries
        /// it per child control.
        /// </summary>
        private TPubLabelHint FLabelHint;

        /// <summary>
        /// Set through Chl, which the host page does for every tab in PutChl; every register
        /// wrapper dereferences it.
        /// </summary>
        protected TChlPage FChl; // 绑定的通道

        /// <summary>
        /// Stays at the enum default until PutModeFunc is called, and PutCmdDevFunc sends whatever
        /// value it holds.
        /// </summary>
        private TDevModeFunc FMF;    // 通道当前 预测模式
        /// <summary>
        /// Latch for ReadCS; nothing in this class clears it, so the first load happens once per
        /// control.
        /// </summary>
        private bool FInitValueRange;


        public FrameCustomMF()
        {
            InitializeComponent();

            this.FLabelHint = new TPubLabelHint();
        }

        public TChlPage Chl
        {
            get { return FChl; }
            set { FChl = value; }
        }

        public TDevModeFunc MF
        {
            get { return FMF; }
        }
        public virtual void PutModeFunc(TDevModeFunc AValue)
        {
            FMF = AValue;
        }
        /// <summary>
        /// 给定比较基准字符串列表
        /// </summary>
        public static void LoadRangeStrList(TStringList AList)
        {
            // Adds exactly two entries, C_RangeH first and then C_RangeL.
            AList.Add(LangMRs.C_RangeH);
            AList.Add(LangMRs.C_RangeL);
        }
        public static int GetRangeFormStr(string AText)
        {
            // Text that matches none of the three strings returns 0; a null AText throws at
            // Equals.
            int iValue = 0;

            if (AText.Equals(LangMRs.C_RangeH)) {
                // Uses the same DevCCRangeToInt conversion as WriteDevRange, so this result can go
                // straight to WriteInt.
                iValue = NAPIConst.DevCCRangeToInt(TDevCCRange.H);
            } else if (AText.Equals(LangMRs.C_RangeL)) {
                iValue = NAPIConst.DevCCRangeToInt(TDevCCRange.L);
            } else if (AText.Equals(LangMRs.C_RangeM)) {
                iValue = NAPIConst.DevCCRangeToInt(TDevCCRange.M);
            }

            return iValue;
        }
        public static string  GetTextFromRange(TDevCCRange AValue)
        {
            string sValue;

            if (AValue == TDevCCRange.H) {
                sValue = LangMRs.C_RangeH;
            } else if (AValue == TDevCCRange.M) {
                sValue = LangMRs.C_RangeM;
            } else if (AValue == TDevCCRange.L) {
                sValue = LangMRs.C_RangeL;
            } else {
                // Any other enum value falls back to the high-range text.
                sValue = LangMRs.C_RangeH;
            }

            return sValue;
        }

        public static TDevCCRange GetRangeFormStrB(string AText)
        {
            // Unlike GetRangeFormStr, unmatched text gives TDevCCRange.H rather than 0.
            TDevCCRange tvalue = TDevCCRange.H;

            if (AText.Equals(LangMRs.C_RangeH)) {
                tvalue = TDevCCRange.H;
            } else if (AText.Equals(LangMRs.C_RangeL)) {
                tvalue = TDevCCRange.L;
            } else if (AText.Equals(LangMRs.C_RangeM)) {
                tvalue = TDevCCRange.M;
            }

            return tvalue;
        }

        protected void PutLabelHint()
        {
            FLabelHint.PutLabelHint(this);
        }

        protected string GetLabelHint(Control ACtrl)
        {
            return FLabelHint.GetLabelHint(ACtrl);
        }


        protected double GetEdtValue(DevExpress.XtraEditors.TextEdit ACtrl)
        {
            // Passes -99 as the second argument to the shared DevExpress helper; the integer
            // variant does the same.
            return TAppDevExpress.GetEdtValue(ACtrl, -99);
        }


        protected int GetEdtValueInt(DevExpress.XtraEditors.TextEdit ACtrl)
        {
            return TAppDevExpress.GetEdtValueInt(ACtrl, -99);
        }


        protected void PutEditValue(double AValue, DevExpress.XtraEditors.TextEdit ACtrl, int dXsw=-1)
        {
            // dXsw is passed through unchanged, and -1 is the default when the caller gives none.
            TAppDevExpress.PutEditValue(AValue, ACtrl, dXsw);
        }

        #region 给设备写出参数

        /// <summary>
        /// 测量量程
        /// </summary>
        protected bool WriteDevRange(int ARegAddr, TDevCCRange AValue)
        {
            // Converts the enum to its device integer and writes it as a plain int register.
            return FChl.HostChl.WriteInt(ARegAddr, NAPIConst.DevCCRangeToInt(AValue));
        }

        protected bool WriteFloat(int ARegAddr, double AValue, out string AErrStr)
        {
            return FChl.HostChl.WriteFloat(ARegAddr, AValue, out AErrStr);
        }

        protected bool WriteInt(int ARegAddr, int AValue)
        {
            return FChl.HostChl.WriteInt(ARegAddr, AValue);
        }

        protected bool WriteInt(int ARegAddr, int AValue, out string AErrStr)
        {
            return FChl.HostChl.WriteInt(ARegAddr, AValue, out AErrStr);
        }
        #endregion

        #region 读取寄存器

        protected bool ReadFloat(int ARegAddr, out double AValue)
        {
            return FChl.HostChl.ReadFloat(ARegAddr, out AValue);
        }

        protected bool ReadInt(int ARegAddr, out int AValue)
        {
            return FChl.HostChl.ReadInt(ARegAddr, out AValue);
        }
        #endregion

        protected bool SameDevFunc(TRXTimeSlice AObj)
        {
            // Lets DoCapData overrides check whether a time slice carries this panel's mode
            // function.
            return FMF == AObj.ModeFunc;
        }

        public virtual void DoCapData(TRXTimeSlice AObj)
        {
        }

        public void ReadCS()
        {
            // MgrData(true) runs before ReadValueRange, so ranges are read after the first data
            // sync; later calls return without doing anything.
            if (!FInitValueRange) {
                MgrData(true);

                ReadValueRange();

                FInitValueRange = true;
            }
        }

        /// <summary>
        /// 界面配置值和显示Data同步化
        /// </summary>
        public virtual void MgrData(bool ARead)
        {

        }

        public virtual void ReadValueRange()
        {

        }

        public virtual bool PutCmd()
        {
            return true;
        }

        public bool PutCmdDevFunc()
        {
            // Sends the stored mode function to the channel; the host page's ON handler calls this
            // before PutCmd.
            return FChl.HostChl.PutModeFunc(MF);
        }

        public virtual void PutVisiblePutBtn(bool AValue)
        {
        }

        public virtual void PutVisibleZHRet(bool AValue)
        {
        }

        public virtual bool TryCheckTJ(ref string AHint)
        {
            return true;
        }

        public bool CheckTJ()
        {
            // Starts empty, so an override that returns false without setting AHint shows an empty
            // message.
            string sErr = "";
            bool bValue = TryCheckTJ(ref sErr);
            if (!bValue) {
                // The message is shown here, so callers such as the ON handler only check the
                // return value.
                PublicSys.InfMsg(sErr);
            }

            return bValue;
        }

        protected THostChlRange RangeConfig
        {
            get {
                return FChl.HostChl.RangeConfig;
            }
        }

        public void PutIsBat(bool AValue)
        {
        }

        #region InitializeComponent
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrameCustomMF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "FrameCustomMF";
            this.Size = new System.Drawing.Size(290, 497);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        private System.ComponentModel.IContainer components;
    }
}
