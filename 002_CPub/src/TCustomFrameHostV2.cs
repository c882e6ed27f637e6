using System.Windows.Forms;

namespace CPub
{
    /// <summary>
    /// Base panel for the host view. Each virtual hook does nothing or returns a safe default until
    /// a derived panel overrides it.
    /// </summary>
    public class TCustomFrameHostV2 : UserControl
    {
        protected int FViewVT1Index;
        protected int FViewVT2Index;
        /// <summary>
        /// Both view-menu indexes start at 0. Derived panels may load the stored choice with
        /// ReadVT1Index or ReadVT2Index.
        /// </summary>
        public TCustomFrameHostV2()
        {
            InitComponent();
            FViewVT1Index = 0;
            FViewVT2Index = 0;
        }

        private void InitComponent()
        {
            SuspendLayout();
            // 
            // TFrameHost
            // 
            AutoScaleMode = AutoScaleMode.None;
            Name = "TCustomFrameHost";
            ResumeLayout(false);
        }

        /// <summary>
        /// Derived panels override this to release their own resources. The base has none.
        /// </summary>
        public virtual void Free() { }
        /// <summary>
        /// 是否允许 视图 菜单
        /// </summary>
        public bool EndabledViewMenus { get; set; }

        /// <summary>
        /// 激励器 资源管理器 发送的消息
        /// 根据消息类型，进行相应的操作
        /// </summary>
        /// <param name="value"></param>
        public virtual void ReceiveData(FenveDor.TMyWMDataTransfer value)
        { }

        /// <summary>
        /// 是否已经连接激励器
        /// </summary>
        public virtual bool IsConnected { get { return false; } }

        /// <summary>
        /// 允许显示配置软件界面
        /// </summary>
        public bool EnabledConfigSoftware { get; set; }

        /// <summary>
        /// 显示配置软件界面
        /// </summary>
        public virtual void ShowdlgConfigSoftware()
        { }

        /// <summary>
        /// These Enabled flags are plain switches that the caller reads before it calls the
        /// matching Show method. The base never checks them itself.
        /// </summary>
        public bool EnabledConfigChl { get; set; }
        public virtual void ShowdlgConfigChl()
        { }

        public virtual void ShowDlgConfigDevices()
        { }
        public bool EnabledConfigDevicesCOM { get; set; }
        public virtual void ShowDlgConfigDevicesCOM()
        { }

        /// <summary>
        /// 允许显示高级选项界面
        /// </summary>
        public bool EnabledConfigAdv { get; set; }

        /// <summary>
        /// 显示高级选项界面
        /// </summary>
        public virtual void ShowdlgConfigAdv()
        { }
        /// <summary>
        /// 断开状态时，是否允许历史数据界面
        /// </summary>
        public bool EnabledHistory { get; set; }

        /// <summary>
        /// 查看 历史数据
        /// </summary>
        public virtual void ShowdlgHistory()
        { }
        /// <summary>
        /// 是否允许 清空故障报警
        /// </summary>
        public bool EnabledClearError { get; set; }

        /// <summary>
        /// 清空故障报警
        /// </summary>
        public virtual void DoClearError()
        { }

        /// <summary>
        /// 更新 ZT 连接状态
        /// </summary>
        /// <param name="AbConnected"></param>
        public virtual void UpdateConnectZT(bool AbConnected)
        { }
        #region View  Menus

        /// <summary>
        /// VT1 查看类型 。ICO  LIST 等
        /// 0  LVICO
        /// 1  LVDetail
        /// </summary>
        /// <param name="AIndex"></param>
        /// <returns></returns>
        public virtual bool GetVT1Enabled(int AIndex)
        {
            // By default no VT1 view item is enabled, so a host without views shows nothing to
            // choose.
            return false;
        }
        public virtual string GetVT1Text(int AIndex)
        {
            return "";
        }

        /// <summary>
        /// 提取 语言资源
        /// </summary>
        /// <param name="AIndex"></param>
        /// <returns></returns>
        protected string GetVT1TextFromLang(int AIndex)
        {
            // Index 0 is the icon view and 1 is the list view, matching GetVT1Enabled. Any other
            // index gives an empty string.
            string tmpRes = "";
            switch (AIndex)
            {
                case 0:
                    tmpRes = LangV2.CommonRs.HostViewICO;
                    break;
                case 1:
                    tmpRes = LangV2.CommonRs.HostViewList;
                    break;
                default:
                    tmpRes = "";
                    break;
            }
            return tmpRes;
        }

        protected void WriteVT1Index(int AIndex)
        {
            // Stored in section View under key VDTIndex. ReadVT1Index reads the same key.
            FenveDor.PublicSys.WriteIni("View", "VDTIndex", AIndex);
        }

        public int ReadVT1Index()
        {
            // Defaults to 1 when the key is missing, so the list view is the first-run choice, not
            // the 0 used by the constructor.
            return FenveDor.PublicSys.ReadIniInt("View", "VDTIndex", 1);
        }
        public virtual void DoVT1(int AIndex)
        { }
        /// <summary>
        /// 是否能 选择 查看菜单
        /// </summary>
        /// <param name="AIndex"></param>
        /// <returns></returns>
        public virtual bool GetVT2Enabled(int AIndex)
        {
            return false;
        }

        /// <summary>
        /// 显示 菜单的文字
        /// </summary>
        /// <param name="AIndex"></param>
        /// <returns></returns>
        public virtual string GetVT2Text(int AIndex)
        {
            return "";
        }
        protected void WriteVT2Index(int AIndex)
        {
            // Uses its own key VDT2_Index, so the VT1 and VT2 choices are stored apart.
            FenveDor.PublicSys.WriteIni("View", "VDT2_Index", AIndex);
        }
        public int ReadVT2Index()
        {
            // Defaults to 1 when the key is missing, in the same way as VT1.
            return FenveDor.PublicSys.ReadIniInt("View", "VDT2_Index", 1);
        }

        /// <summary>
        /// 单击 查看指示灯  0正常 1隐藏
        /// </summary>
        /// <param name="AIndex"></param>
        public virtual void DoVT2(int AIndex) { }

        #endregion
        /// <summary>
        /// 提供 工具栏 连接
        /// 激励器没有连接时，提示输入选择连接，这与配置IP地址 不同
        /// </summary>
        /// <param name="AHint">错误提示</param>
        /// <returns></returns>
        public virtual bool PutConnect(out string AHint)
        {
            // By default connecting fails with no hint. An override should set AHint when it
            // returns false.
            AHint = "";

            return false;
        }
        public virtual void PutDisconnect()
        {

        }
        /// <summary>
        /// 提供 工具栏 断开连接
        /// 关闭连接
        /// 在关闭软件时，提示用户
        /// 在控制 激励器时，提示用户
        /// </summary>
        /// <param name="AErr"></param>
        /// <returns></returns>
        public virtual bool TryDisconnect(out string AErr)
        {
            // By default disconnecting always succeeds with no error, so hosts with no connection
            // never block closing.
            AErr = "";

            return true;
        }
        /// <summary>
        /// 工具栏 立即停止
        /// </summary>
        public virtual void PutStopAll()
        {

        }

    }
}
