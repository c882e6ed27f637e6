using System;
using FenveDor;
using N6148.APIInstrument;
using N6148.Host;

namespace N6148.UIHost
{
    /// <summary>
    /// 主界面使用的操作类
    /// </summary>
    internal class THostPageOP
    {
        /// <summary>
        /// Holds the channels handed in by the main page; every operation treats an empty list as
        /// "nothing to do" and returns without showing a dialog.
        /// </summary>
        private TChlPageList FChlList;

        public THostPageOP()
        {
            VisiblePortName = false;
            FChlList = new TChlPageList();
        }

        /// <summary>
        /// 主界面传入具体通道对象
        /// </summary>
        public void PutChl(TChlPage AChl)
        {
            FChlList.Clear();
            FChlList.Add(AChl);
        }

        /// <summary>
        /// 主界面传入具体通道列表对象
        /// </summary>
        public void PutChl(TChlPageList AChlList)
        {
            FChlList.Clear();
            FChlList.AddRange(AChlList);
        }

        /// <summary>
        /// 显示端口号
        /// </summary>
        public bool VisiblePortName
        {
            get;
            set;
        }

        /// <summary>
        /// 检查通道对象状态: only the first channel is checked; a channel in warning state is
        /// refused, with a message, only when AbHint is true.
        /// </summary>
        public bool ChkChlIsOK(bool AbHint = false)
        {
            bool result = false;
            if (FChlList.Count == 0)
                return result;
            if (FChlList[0].Enabled == false)
                return result;
            if (AbHint && FChlList[0].IsWarning)
            {
                PublicSys.InfMsg("通道错误，无法使用");
                return result;
            }
            result = true;
            return result;
        }

        /// <summary>
        /// 根据模式，生成对应的对话框界面; a mode without a dialog gives null.
        /// </summary>
        private FormCustomMF CreateDlgMF(TDevModeFunc AMF)
        {
            FormCustomMF result = null;
            switch (AMF)
            {
                // 恒流、恒功率、恒阻模式
                case TDevModeFunc.CC:
                case TDevModeFunc.CR:
                case TDevModeFunc.CP:
                    result = new FormMFCC();
                    break;
                // Von测试
                case TDevModeFunc.Von:
                    result = new FormMFVon();
                    break;
                // OCP测试
                case TDevModeFunc.OCP:
                    result = new FormMFOCP();
                    break;
            }
            return result;
        }

        /// <summary>
        /// 选择通道: with several channels the user picks which ones to use (AOP as in
        /// FormChooseChl.LoadChl); with one channel it is used directly. Null when the picker is
        /// closed without OK.
        /// </summary>
        private TChlPageList ChooseChl(int AOP)
        {
            TChlPageList LDestList = new TChlPageList();
            if (FChlList.Count == 1)
            {
                LDestList.Add(FChlList[0]);
                return LDestList;
            }
            FormChooseChl LFrmChl = new FormChooseChl();
            LFrmChl.VisiblePortName = VisiblePortName;
            LFrmChl.LoadChl(FChlList, AOP, true);
            LFrmChl.ShowDialog();
            if (!LFrmChl.IsUpdate)
                return null;
            LFrmChl.GetDestChl(LDestList);
            return LDestList;
        }

        /// <summary>
        /// 开始启动工作模式的操作
        /// </summary>
        public void PutStart(Int32 AOP)
        {
            if (FChlList.Count == 0)
                return;
            TDevModeFunc AMF = NAPIConst.IntToDevFunc(AOP);
            TChlPageList LDestList = ChooseChl(0);
            if (LDestList == null)
                return;
            FormCustomMF LFrm = CreateDlgMF(AMF);
            if (LFrm == null)
                return;
            LFrm.PutMF(AMF);
            LFrm.VisiblePortName = VisiblePortName;
            LFrm.PutChl(null, LDestList);
            LFrm.ShowDialog();
        }

        /// <summary>
        /// 启动输出操作: only channels that are off are offered.
        /// </summary>
        public void PutON()
        {
            if (FChlList.Count == 0)
                return;
            TChlPageList LDestList = ChooseChl(2);
            if (LDestList == null)
                return;
            for (int i = 0; i < LDestList.Count; i++)
            {
                LDestList[i].StartTest();
            }
        }

        /// <summary>
        /// 关闭输出操作: only channels that are on are offered.
        /// </summary>
        public void PutOFF()
        {
            if (FChlList.Count == 0)
                return;
            TChlPageList LDestList = ChooseChl(1);
            if (LDestList == null)
                return;
            for (int i = 0; i < LDestList.Count; i++)
            {
                LDestList[i].StopTest(true);
            }
        }

        /// <summary>
        /// 打开显示设备选项的操作: 0 opens the protection settings; any other value opens nothing.
        /// </summary>
        public void PutDevOption(Int32 AOP)
        {
            if (FChlList.Count == 0)
                return;
            if (AOP != 0)
                return;
            TChlPageList LDestList = ChooseChl(0);
            if (LDestList == null)
                return;
            FormMFDevProtect LFrm = new FormMFDevProtect();
            LFrm.VisiblePortName = VisiblePortName;
            LFrm.PutChl(null, LDestList);
            LFrm.ShowDialog();
        }

        /// <summary>
        /// 开启通道的通信记录: the channel pages of this module hold no recorder, and the record
        /// menus and buttons stay hidden (FrameHostPageMain.InitBtnOP, pnlNavBar1).
        /// </summary>
        public void RDStart()
        {
        }

        /// <summary>
        /// 停止通道的通信记录
        /// </summary>
        public void RDStop()
        {
        }
    }
}
