namespace N9000 {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LangMRs {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LangMRs() {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("N9000.LangMRs", typeof(LangMRs).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   为使用此强类型资源类的所有资源查找
        ///   当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   查找类似 请稍等... 的本地化字符串。
        /// </summary>
        internal static string BeginWait {
            get {
                return ResourceManager.GetString("BeginWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 运行模式 的本地化字符串。
        /// </summary>
        internal static string CCHLPage_GZMN {
            get {
                return ResourceManager.GetString("CCHLPage_GZMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 量程 的本地化字符串。
        /// </summary>
        internal static string CCol_ARange {
            get {
                return ResourceManager.GetString("CCol_ARange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 通道 的本地化字符串。
        /// </summary>
        internal static string CCol_ChlName {
            get {
                return ResourceManager.GetString("CCol_ChlName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数据文件 的本地化字符串。
        /// </summary>
        internal static string CCol_DataFile {
            get {
                return ResourceManager.GetString("CCol_DataFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工作模式 的本地化字符串。
        /// </summary>
        internal static string CCol_FunMode {
            get {
                return ResourceManager.GetString("CCol_FunMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 开关 的本地化字符串。
        /// </summary>
        internal static string CCol_ON {
            get {
                return ResourceManager.GetString("CCol_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 运行时间 的本地化字符串。
        /// </summary>
        internal static string CCol_OnTime {
            get {
                return ResourceManager.GetString("CCol_OnTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 端口 的本地化字符串。
        /// </summary>
        internal static string CCol_PortName {
            get {
                return ResourceManager.GetString("CCol_PortName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 状态 的本地化字符串。
        /// </summary>
        internal static string CCol_ZTExp {
            get {
                return ResourceManager.GetString("CCol_ZTExp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 容量Ah 的本地化字符串。
        /// </summary>
        internal static string CSV_Capa {
            get {
                return ResourceManager.GetString("CSV_Capa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 输入A 的本地化字符串。
        /// </summary>
        internal static string CSV_InA {
            get {
                return ResourceManager.GetString("CSV_InA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 输出A 的本地化字符串。
        /// </summary>
        internal static string CSV_OutA {
            get {
                return ResourceManager.GetString("CSV_OutA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 输出电阻mR 的本地化字符串。
        /// </summary>
        internal static string CSV_R {
            get {
                return ResourceManager.GetString("CSV_R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 steptime 的本地化字符串。
        /// </summary>
        internal static string CSV_StepTime {
            get {
                return ResourceManager.GetString("CSV_StepTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工作电压V 的本地化字符串。
        /// </summary>
        internal static string CSV_Volt {
            get {
                return ResourceManager.GetString("CSV_Volt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 序号 的本地化字符串。
        /// </summary>
        internal static string CSV_XH {
            get {
                return ResourceManager.GetString("CSV_XH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 &apos;{0}&apos;复位 的本地化字符串。
        /// </summary>
        internal static string DoReset {
            get {
                return ResourceManager.GetString("DoReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 快速 的本地化字符串。
        /// </summary>
        internal static string Fast {
            get {
                return ResourceManager.GetString("Fast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 检测到当前状态为后台运行，后台任务会自动连接的系统配置环境下。
        /// </summary>
        internal static string FormConfigAdv_Hint1 {
            get {
                return ResourceManager.GetString("FormConfigAdv_Hint1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前未取数据文件；如果你加载了测试数据则会使用软件安装目录下的[{0}]文件夹；使用指定文件夹需要先加载测试数据。是否继续？的本地化字符串。
        /// </summary>
        internal static string FormConfigAdv_Hint2 {
            get {
                return ResourceManager.GetString("FormConfigAdv_Hint2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 请退出软件并将程序启用管理员权限运行，软件才能生效。是否继续？的本地化字符串。
        /// </summary>
        internal static string FormConfigAdv_Hint3 {
            get {
                return ResourceManager.GetString("FormConfigAdv_Hint3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 测试过程中不能更改数据路径，请先通道监控-停止，再进行配置操作。 的本地化字符串。
        /// </summary>
        internal static string FormConfigSoftware_btnDirDataFile_Click {
            get {
                return ResourceManager.GetString("FormConfigSoftware_btnDirDataFile_Click", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 检测到主程序中有测试正在进行，不能进行此操作。 的本地化字符串。
        /// </summary>
        internal static string FormConfigSoftware_CheckTJ {
            get {
                return ResourceManager.GetString("FormConfigSoftware_CheckTJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 检测到主程序中有测试正在进行，打开子机设置界面。 的本地化字符串。
        /// </summary>
        internal static string FormConfigSoftware_CheckTJ2 {
            get {
                return ResourceManager.GetString("FormConfigSoftware_CheckTJ2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 检测到主程序中有测试正在进行，打开子机图片设置界面。 的本地化字符串。
        /// </summary>
        internal static string FormConfigSoftware_CheckTJ3 {
            get {
                return ResourceManager.GetString("FormConfigSoftware_CheckTJ3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 检测到主程序中有测试正在进行，不能关闭配置界面。 的本地化字符串。
        /// </summary>
        internal static string FormConfigSoftware_CheckTJ4 {
            get {
                return ResourceManager.GetString("FormConfigSoftware_CheckTJ4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 曲线界面 的本地化字符串。
        /// </summary>
        internal static string FormCustomMF_Text {
            get {
                return ResourceManager.GetString("FormCustomMF_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 AC/DC 的本地化字符串。
        /// </summary>
        internal static string FraHost_actDT_ACDC {
            get {
                return ResourceManager.GetString("FraHost_actDT_ACDC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Ah 的本地化字符串。
        /// </summary>
        internal static string FraHost_actDT_Ah {
            get {
                return ResourceManager.GetString("FraHost_actDT_Ah", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 DVM 的本地化字符串。
        /// </summary>
        internal static string FraHost_actDT_DVM {
            get {
                return ResourceManager.GetString("FraHost_actDT_DVM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 W 的本地化字符串。
        /// </summary>
        internal static string FraHost_actDT_W {
            get {
                return ResourceManager.GetString("FraHost_actDT_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 子机连接失败 的本地化字符串。
        /// </summary>
        internal static string FrameHostConnFailed {
            get {
                return ResourceManager.GetString("FrameHostConnFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 量程 的本地化字符串。
        /// </summary>
        internal static string FrameHostDT_ARange {
            get {
                return ResourceManager.GetString("FrameHostDT_ARange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 通道 的本地化字符串。
        /// </summary>
        internal static string FrameHostListView_Col_ChlName {
            get {
                return ResourceManager.GetString("FrameHostListView_Col_ChlName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 数据文件 的本地化字符串。
        /// </summary>
        internal static string FrameHostListView_Col_DatFile {
            get {
                return ResourceManager.GetString("FrameHostListView_Col_DatFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 工作模式 的本地化字符串。
        /// </summary>
        internal static string FrameHostListView_Col_FuncMode {
            get {
                return ResourceManager.GetString("FrameHostListView_Col_FuncMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 运行时间 的本地化字符串。
        /// </summary>
        internal static string FrameHostListView_Col_OnTime {
            get {
                return ResourceManager.GetString("FrameHostListView_Col_OnTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 端口 的本地化字符串。
        /// </summary>
        internal static string FrameHostListView_Col_PortName {
            get {
                return ResourceManager.GetString("FrameHostListView_Col_PortName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 信息 的本地化字符串。
        /// </summary>
        internal static string FrameHostListView_Col_RunInfo {
            get {
                return ResourceManager.GetString("FrameHostListView_Col_RunInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 状态 的本地化字符串。
        /// </summary>
        internal static string FrameHostListView_Col_ZT {
            get {
                return ResourceManager.GetString("FrameHostListView_Col_ZT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设置错误信息如下： 的本地化字符串。
        /// </summary>
        internal static string FrameSEQStepEditor_CheckList {
            get {
                return ResourceManager.GetString("FrameSEQStepEditor_CheckList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 中速 的本地化字符串。
        /// </summary>
        internal static string Medium {
            get {
                return ResourceManager.GetString("Medium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 终止循环数: 的本地化字符串。
        /// </summary>
        internal static string MFBattery_Cycle0 {
            get {
                return ResourceManager.GetString("MFBattery_Cycle0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前运行循环数: 的本地化字符串。
        /// </summary>
        internal static string MFBattery_Cycle1 {
            get {
                return ResourceManager.GetString("MFBattery_Cycle1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 设定运行时间: 的本地化字符串。
        /// </summary>
        internal static string MFBattery_DeadLine0 {
            get {
                return ResourceManager.GetString("MFBattery_DeadLine0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 检测到主程序中有测试正在进行，不能关闭测试延时运行状态。 的本地化字符串。
        /// </summary>
        internal static string MFTestDelay_CheckTJ {
            get {
                return ResourceManager.GetString("MFTestDelay_CheckTJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///    设置延时运行时间超出可设置范围；
        /// </summary>
        internal static string MFTestDelay1 {
            get {
                return ResourceManager.GetString("MFTestDelay1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 当前为测试延期运行；
        /// </summary>
        internal static string MFTestDelay2 {
            get {
                return ResourceManager.GetString("MFTestDelay2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 延期测试倒计时：
        /// </summary>
        internal static string MFTestDelay3 {
            get {
                return ResourceManager.GetString("MFTestDelay3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 测试延期运行设置 的本地化字符串。
        /// </summary>
        internal static string MFTestDelay4 {
            get {
                return ResourceManager.GetString("MFTestDelay4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 是否延期测试运行(不开始测试)？ 的本地化字符串。
        /// </summary>
        internal static string MFTestDelay5 {
            get {
                return ResourceManager.GetString("MFTestDelay5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 操作失败 的本地化字符串。
        /// </summary>
        internal static string OPFailed {
            get {
                return ResourceManager.GetString("OPFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 1秒 的本地化字符串。
        /// </summary>
        internal static string RDInterval_1 {
            get {
                return ResourceManager.GetString("RDInterval_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 2秒 的本地化字符串。
        /// </summary>
        internal static string RDInterval_2 {
            get {
                return ResourceManager.GetString("RDInterval_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 5秒 的本地化字符串。
        /// </summary>
        internal static string RDInterval_3 {
            get {
                return ResourceManager.GetString("RDInterval_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 10秒 的本地化字符串。
        /// </summary>
        internal static string RDInterval_4 {
            get {
                return ResourceManager.GetString("RDInterval_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 &apos;{0}&apos;复位过程将强制终止正在运行的程序，有可能数据无法保存的风险，是否继续？ 的本地化字符串。
        /// </summary>
        internal static string Reset_Hint1 {
            get {
                return ResourceManager.GetString("Reset_Hint1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 主机复位 的本地化字符串。
        /// </summary>
        internal static string Reset_Hint2 {
            get {
                return ResourceManager.GetString("Reset_Hint2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 余容量Ah 的本地化字符串。
        /// </summary>
        internal static string RetDisCharge_Capa {
            get {
                return ResourceManager.GetString("RetDisCharge_Capa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Step 的本地化字符串。
        /// </summary>
        internal static string RetSEQ_Step {
            get {
                return ResourceManager.GetString("RetSEQ_Step", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Step/Cycle 的本地化字符串。
        /// </summary>
        internal static string RetSEQ_Step_Cycle {
            get {
                return ResourceManager.GetString("RetSEQ_Step_Cycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 steptime 的本地化字符串。
        /// </summary>
        internal static string RetSEQ_StepTime {
            get {
                return ResourceManager.GetString("RetSEQ_StepTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 容量 的本地化字符串。
        /// </summary>
        internal static string RetSOC_Capa {
            get {
                return ResourceManager.GetString("RetSOC_Capa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 内阻 的本地化字符串。
        /// </summary>
        internal static string RetSOC_InR {
            get {
                return ResourceManager.GetString("RetSOC_InR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Step 的本地化字符串。
        /// </summary>
        internal static string RetSOC_Step {
            get {
                return ResourceManager.GetString("RetSOC_Step", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 Voc 的本地化字符串。
        /// </summary>
        internal static string RetSOC_Voc {
            get {
                return ResourceManager.GetString("RetSOC_Voc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 该序号步已经保存，覆盖保存？ 的本地化字符串。
        /// </summary>
        internal static string SEQ_PutSaveError {
            get {
                return ResourceManager.GetString("SEQ_PutSaveError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 慢速 的本地化字符串。
        /// </summary>
        internal static string Slow {
            get {
                return ResourceManager.GetString("Slow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 备份misc.开始:{0},目标:{1},{2} 的本地化字符串。
        /// </summary>
        internal static string StepEditer_Fail {
            get {
                return ResourceManager.GetString("StepEditer_Fail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 【{0}】备份misc(RUNPARA).file为[{1}]. 的本地化字符串。
        /// </summary>
        internal static string StepEditer_Success {
            get {
                return ResourceManager.GetString("StepEditer_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 清除缓存 的本地化字符串。
        /// </summary>
        internal static string StepEditerClearItem {
            get {
                return ResourceManager.GetString("StepEditerClearItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 其它 的本地化字符串。
        /// </summary>
        internal static string TDevPropFunc_Onther {
            get {
                return ResourceManager.GetString("TDevPropFunc_Onther", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 用途 的本地化字符串。
        /// </summary>
        internal static string TDevPropFunc_Prop {
            get {
                return ResourceManager.GetString("TDevPropFunc_Prop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 清除监控缓冲区开始. 的本地化字符串。
        /// </summary>
        internal static string TfrmConfigSoftware_btnClearBufferClick {
            get {
                return ResourceManager.GetString("TfrmConfigSoftware_btnClearBufferClick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   查找类似 主机[{0}]--- 通道检测:{1}. 的本地化字符串。
        /// </summary>
        internal static string THostPage_ChkChlIsOK {
            get {
                return ResourceManager.GetString("THostPage_ChkChlIsOK", resourceCulture);
            }
        }
    }
}
