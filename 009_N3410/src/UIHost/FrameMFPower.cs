using DevExpress.XtraEditors;
using FenveDor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using N3410.Host;

namespace N3410.UIHost
{
    // 通道通用设置用供电参数
    internal partial class FrameMFPower : UserControl
    {
        // 显示对象组 - 供电参数用
        private List<FrameMFPowerVISet_DT> FFraVISetList;

        /// <summary>
        /// 功能描述 : 初始化
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public FrameMFPower()
        {
            InitializeComponent();
            // InitChl fills this list, and Clear empties it.
            FFraVISetList = new List<FrameMFPowerVISet_DT>();
        }

        /// <summary>
        /// 功能描述 : 释放
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public void Free()
        {
            Clear();
        }

        // 框架宽度高度
        public int FrameWidth { get; set; }
        public int FrameHeight { get; set; }

        /// <summary>
        /// 功能描述 : 清除显示对象
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        private void Clear()
        {
            // Each frame is detached from this control before the list forgets it, so old frames
            // do not stay on screen.
            for (int i = 0; i < FFraVISetList.Count; i++)
            {
                FFraVISetList[i].Parent = null;
            }
            FFraVISetList.Clear();
        }

        /// <summary>
        /// 功能描述 : 初始化显示通道值
        /// 参    数 : AChlList - 通道列表
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public void InitChl(TChlPageList AChlList)
        {
            // Margin and gap between frames, in pixels.
            int xn = 3;
            // Calling InitChl again rebuilds all frames from scratch.
            Clear();
            int xSizeW = 0;
            int xSizeH = 0;
            for (int i = 0; i < AChlList.Count; i++)
            {
                var xoUI = new FrameMFPowerVISet_DT();
                xoUI.Name = string.Format("FraVISet{0}", i.ToString());
                FFraVISetList.Add(xoUI);
                xoUI.Parent = this;
                xoUI.Top = xn;
                // Frames sit side by side. For two frames 200 wide, Left is 3 and 206, and
                // FrameWidth is 400 + 6 + 6 = 412. An empty list gives 6 by 6.
                xoUI.Left = xn + i * (xoUI.Width + xn);
                xoUI.Chl = AChlList[i];
                xoUI.ThemeColor = HostViewConst.GetCHColor(i);
                xSizeW += xoUI.Width;
                // Height is taken from the last frame, which assumes all frames are the same
                // height.
                xSizeH = xoUI.Height;
            }

            FrameHeight = xSizeH + (xn * 2);
            FrameWidth = xSizeW + (xn * AChlList.Count) + (xn * 2);

            for (int i = 0; i < FFraVISetList.Count; i++)
            {
                // InitShow runs only after every frame has its channel, colour and position.
                FFraVISetList[i].InitShow();
            }
        }

        /// <summary>
        /// 功能描述 : 显示采集值
        /// 参    数 : 无
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public void ShowDisplay()
        {
            for (int i = 0; i < FFraVISetList.Count; i++)
            {
                FFraVISetList[i].ShowDisplay();
            }
        }

        /// <summary>
        /// 功能描述 : 供电确认
        /// 参    数 : AHintDlg - 是否确认类型
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public bool CheckIsPowerON(bool AHintDlg = true)
        {
            // Returns false only when a non-VI channel has its output on and the user declines.
            // The dialog appears at most once.
            bool xbResult = true;
            for (int i = 0; i < FFraVISetList.Count; i++)
            {
                var xSCHL = FFraVISetList[i].Chl;
                // 如果是电压表就跳过，除此之外根据供电的状态确认
                if (xSCHL.CapData.FuncMode != APIInstrument.TDevModeFunc.VI && xSCHL.IsInput())
                {
                    if (PublicSys.ConfirmMsg(LangMRs.FrameMFPower_CheckIsPowerON)) break;
                    xbResult = false;
                    break;
                }
            }
            return xbResult;
        }

        /// <summary>
        /// 功能描述 : 供电控制
        /// 参    数 : AON - 供电状态
        /// 返 回 值 : 无
        /// 备    注 : 无
        /// </summary>
        public void PutON(bool AON)
        {
            for (int i = 0; i < FFraVISetList.Count; i++)
            {
                FFraVISetList[i].PutON(AON);
            }
        }
    }
}
