namespace N6900 {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LangMRs {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LangMRs() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("N6900.LangMRs", typeof(LangMRs).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BeginWait {
            get {
                return ResourceManager.GetString("BeginWait", resourceCulture);
            }
        }
        
        internal static string btnReset_Click {
            get {
                return ResourceManager.GetString("btnReset_Click", resourceCulture);
            }
        }
        
        internal static string C_ComCheck0 {
            get {
                return ResourceManager.GetString("C_ComCheck0", resourceCulture);
            }
        }
        
        internal static string C_ComCheck1 {
            get {
                return ResourceManager.GetString("C_ComCheck1", resourceCulture);
            }
        }
        
        internal static string C_ComCheck2 {
            get {
                return ResourceManager.GetString("C_ComCheck2", resourceCulture);
            }
        }
        
        internal static string C_Error {
            get {
                return ResourceManager.GetString("C_Error", resourceCulture);
            }
        }
        
        internal static string C_Hint_OPFailed {
            get {
                return ResourceManager.GetString("C_Hint_OPFailed", resourceCulture);
            }
        }
        
        internal static string C_Hint_Reset {
            get {
                return ResourceManager.GetString("C_Hint_Reset", resourceCulture);
            }
        }
        
        internal static string C_HintTXFailed {
            get {
                return ResourceManager.GetString("C_HintTXFailed", resourceCulture);
            }
        }
        
        internal static string C_HintTXOK {
            get {
                return ResourceManager.GetString("C_HintTXOK", resourceCulture);
            }
        }
        
        internal static string C_RangeH {
            get {
                return ResourceManager.GetString("C_RangeH", resourceCulture);
            }
        }
        
        internal static string C_RangeL {
            get {
                return ResourceManager.GetString("C_RangeL", resourceCulture);
            }
        }
        
        internal static string C_RangeM {
            get {
                return ResourceManager.GetString("C_RangeM", resourceCulture);
            }
        }
        
        internal static string C_SEQFileName {
            get {
                return ResourceManager.GetString("C_SEQFileName", resourceCulture);
            }
        }
        
        internal static string C_TXFailed {
            get {
                return ResourceManager.GetString("C_TXFailed", resourceCulture);
            }
        }
        
        internal static string C_TXSucc {
            get {
                return ResourceManager.GetString("C_TXSucc", resourceCulture);
            }
        }
        
        internal static string CCol_ARange {
            get {
                return ResourceManager.GetString("CCol_ARange", resourceCulture);
            }
        }
        
        internal static string CCol_ChlName {
            get {
                return ResourceManager.GetString("CCol_ChlName", resourceCulture);
            }
        }
        
        internal static string CCol_DataFile {
            get {
                return ResourceManager.GetString("CCol_DataFile", resourceCulture);
            }
        }
        
        internal static string CCol_FunMode {
            get {
                return ResourceManager.GetString("CCol_FunMode", resourceCulture);
            }
        }
        
        internal static string CCol_ON {
            get {
                return ResourceManager.GetString("CCol_ON", resourceCulture);
            }
        }
        
        internal static string CCol_OnTime {
            get {
                return ResourceManager.GetString("CCol_OnTime", resourceCulture);
            }
        }
        
        internal static string CCol_OutputMode {
            get {
                return ResourceManager.GetString("CCol_OutputMode", resourceCulture);
            }
        }
        
        internal static string CCol_PortName {
            get {
                return ResourceManager.GetString("CCol_PortName", resourceCulture);
            }
        }
        
        internal static string CCol_ZHRet {
            get {
                return ResourceManager.GetString("CCol_ZHRet", resourceCulture);
            }
        }
        
        internal static string CCol_ZTExp {
            get {
                return ResourceManager.GetString("CCol_ZTExp", resourceCulture);
            }
        }
        
        internal static string CheckProgVer1 {
            get {
                return ResourceManager.GetString("CheckProgVer1", resourceCulture);
            }
        }
        
        internal static string CheckProgVer2 {
            get {
                return ResourceManager.GetString("CheckProgVer2", resourceCulture);
            }
        }
        
        internal static string CheckProgVer3 {
            get {
                return ResourceManager.GetString("CheckProgVer3", resourceCulture);
            }
        }
        
        internal static string DTRet_Failed {
            get {
                return ResourceManager.GetString("DTRet_Failed", resourceCulture);
            }
        }
        
        internal static string DTRetCharge_Ah {
            get {
                return ResourceManager.GetString("DTRetCharge_Ah", resourceCulture);
            }
        }
        
        internal static string DTRetCharge_Eng {
            get {
                return ResourceManager.GetString("DTRetCharge_Eng", resourceCulture);
            }
        }
        
        internal static string DTRetSEQ_Loop {
            get {
                return ResourceManager.GetString("DTRetSEQ_Loop", resourceCulture);
            }
        }
        
        internal static string DTRetSEQ_Step {
            get {
                return ResourceManager.GetString("DTRetSEQ_Step", resourceCulture);
            }
        }
        
        internal static string DTRetTest {
            get {
                return ResourceManager.GetString("DTRetTest", resourceCulture);
            }
        }
        
        internal static string FormConfigDev_CheckTJ {
            get {
                return ResourceManager.GetString("FormConfigDev_CheckTJ", resourceCulture);
            }
        }
        
        internal static string FormConfigDev_CheckTJ2 {
            get {
                return ResourceManager.GetString("FormConfigDev_CheckTJ2", resourceCulture);
            }
        }
        
        internal static string FormConfigDev_CheckTJ3 {
            get {
                return ResourceManager.GetString("FormConfigDev_CheckTJ3", resourceCulture);
            }
        }
        
        internal static string FormConfigDev_CheckTJ4 {
            get {
                return ResourceManager.GetString("FormConfigDev_CheckTJ4", resourceCulture);
            }
        }
        
        internal static string FormConfigSoftware_btnDirDataFile_Click {
            get {
                return ResourceManager.GetString("FormConfigSoftware_btnDirDataFile_Click", resourceCulture);
            }
        }
        
        internal static string FormConfigSoftware_CheckTJ {
            get {
                return ResourceManager.GetString("FormConfigSoftware_CheckTJ", resourceCulture);
            }
        }
        
        internal static string FormConfigSoftware_CheckTJ2 {
            get {
                return ResourceManager.GetString("FormConfigSoftware_CheckTJ2", resourceCulture);
            }
        }
        
        internal static string FormConfigSoftware_CheckTJ3 {
            get {
                return ResourceManager.GetString("FormConfigSoftware_CheckTJ3", resourceCulture);
            }
        }
        
        internal static string FormConfigSoftware_CheckTJ4 {
            get {
                return ResourceManager.GetString("FormConfigSoftware_CheckTJ4", resourceCulture);
            }
        }
        
        internal static string FormMgrSEQ_btnDevRead_Click {
            get {
                return ResourceManager.GetString("FormMgrSEQ_btnDevRead_Click", resourceCulture);
            }
        }
        
        internal static string FormMgrSEQ_PutSave {
            get {
                return ResourceManager.GetString("FormMgrSEQ_PutSave", resourceCulture);
            }
        }
        
        internal static string FormSEQFileList_Col_Caption {
            get {
                return ResourceManager.GetString("FormSEQFileList_Col_Caption", resourceCulture);
            }
        }
        
        internal static string FormSEQFileList_Col_LInk {
            get {
                return ResourceManager.GetString("FormSEQFileList_Col_LInk", resourceCulture);
            }
        }
        
        internal static string FormSEQFileList_Col_LoopNum {
            get {
                return ResourceManager.GetString("FormSEQFileList_Col_LoopNum", resourceCulture);
            }
        }
        
        internal static string FormSEQStart_CheckTJ {
            get {
                return ResourceManager.GetString("FormSEQStart_CheckTJ", resourceCulture);
            }
        }
        
        internal static string FormSEQStart_Col_CH {
            get {
                return ResourceManager.GetString("FormSEQStart_Col_CH", resourceCulture);
            }
        }
        
        internal static string FormSEQStart_Col_PortName {
            get {
                return ResourceManager.GetString("FormSEQStart_Col_PortName", resourceCulture);
            }
        }
        
        internal static string FormSEQStart_Col_RunBH {
            get {
                return ResourceManager.GetString("FormSEQStart_Col_RunBH", resourceCulture);
            }
        }
        
        internal static string FrameFXDataView_DoExport {
            get {
                return ResourceManager.GetString("FrameFXDataView_DoExport", resourceCulture);
            }
        }
        
        internal static string FrameFXMain_Dir {
            get {
                return ResourceManager.GetString("FrameFXMain_Dir", resourceCulture);
            }
        }
        
        internal static string FrameFXMain_Export {
            get {
                return ResourceManager.GetString("FrameFXMain_Export", resourceCulture);
            }
        }
        
        internal static string FrameFXMain_Open {
            get {
                return ResourceManager.GetString("FrameFXMain_Open", resourceCulture);
            }
        }
        
        internal static string FrameMFCC_CC {
            get {
                return ResourceManager.GetString("FrameMFCC_CC", resourceCulture);
            }
        }
        
        internal static string FrameMFCC_CP {
            get {
                return ResourceManager.GetString("FrameMFCC_CP", resourceCulture);
            }
        }
        
        internal static string FrameMFCC_CR {
            get {
                return ResourceManager.GetString("FrameMFCC_CR", resourceCulture);
            }
        }
        
        internal static string FrameMFCC_CV {
            get {
                return ResourceManager.GetString("FrameMFCC_CV", resourceCulture);
            }
        }
        
        internal static string FrameMFCCD_CC {
            get {
                return ResourceManager.GetString("FrameMFCCD_CC", resourceCulture);
            }
        }
        
        internal static string FrameMFCCD_CR {
            get {
                return ResourceManager.GetString("FrameMFCCD_CR", resourceCulture);
            }
        }
        
        internal static string FrameMFCCD_CV {
            get {
                return ResourceManager.GetString("FrameMFCCD_CV", resourceCulture);
            }
        }
        
        internal static string FrameMFCharge_1 {
            get {
                return ResourceManager.GetString("FrameMFCharge_1", resourceCulture);
            }
        }
        
        internal static string FrameMFCharge_2 {
            get {
                return ResourceManager.GetString("FrameMFCharge_2", resourceCulture);
            }
        }
        
        internal static string FrameMFCharge_3 {
            get {
                return ResourceManager.GetString("FrameMFCharge_3", resourceCulture);
            }
        }
        
        internal static string FrameMFDischarge_1 {
            get {
                return ResourceManager.GetString("FrameMFDischarge_1", resourceCulture);
            }
        }
        
        internal static string FrameMFDischarge_2 {
            get {
                return ResourceManager.GetString("FrameMFDischarge_2", resourceCulture);
            }
        }
        
        internal static string FrameSEQChkCheckTJ {
            get {
                return ResourceManager.GetString("FrameSEQChkCheckTJ", resourceCulture);
            }
        }
        
        internal static string FrameSEQStepEditor_Col_CheckLB {
            get {
                return ResourceManager.GetString("FrameSEQStepEditor_Col_CheckLB", resourceCulture);
            }
        }
        
        internal static string FrameSEQStepEditor_Col_CheckMax {
            get {
                return ResourceManager.GetString("FrameSEQStepEditor_Col_CheckMax", resourceCulture);
            }
        }
        
        internal static string FrameSEQStepEditor_Col_CheckMin {
            get {
                return ResourceManager.GetString("FrameSEQStepEditor_Col_CheckMin", resourceCulture);
            }
        }
        
        internal static string FrameSEQStepEditor_Col_ModeFunc {
            get {
                return ResourceManager.GetString("FrameSEQStepEditor_Col_ModeFunc", resourceCulture);
            }
        }
        
        internal static string FrameSEQStepEditor_Col_OnTime {
            get {
                return ResourceManager.GetString("FrameSEQStepEditor_Col_OnTime", resourceCulture);
            }
        }
        
        internal static string FrameSEQStepEditor_Col_SetValue {
            get {
                return ResourceManager.GetString("FrameSEQStepEditor_Col_SetValue", resourceCulture);
            }
        }
        
        internal static string FrameSEQStepEditor_Col_Slope {
            get {
                return ResourceManager.GetString("FrameSEQStepEditor_Col_Slope", resourceCulture);
            }
        }
        
        internal static string FrameSEQStepEditor_Col_SlopeH {
            get {
                return ResourceManager.GetString("FrameSEQStepEditor_Col_SlopeH", resourceCulture);
            }
        }
        
        internal static string FrameSEQStepEditor_Col_SlopeL {
            get {
                return ResourceManager.GetString("FrameSEQStepEditor_Col_SlopeL", resourceCulture);
            }
        }
        
        internal static string FrameSEQStepEditor_Col_XH {
            get {
                return ResourceManager.GetString("FrameSEQStepEditor_Col_XH", resourceCulture);
            }
        }
        
        internal static string SEQ_PutSaveError {
            get {
                return ResourceManager.GetString("SEQ_PutSaveError", resourceCulture);
            }
        }
        
        internal static string SEQ_ReadError {
            get {
                return ResourceManager.GetString("SEQ_ReadError", resourceCulture);
            }
        }
        
        internal static string StepEditer_Fail {
            get {
                return ResourceManager.GetString("StepEditer_Fail", resourceCulture);
            }
        }
        
        internal static string StepEditer_OutMaxStep {
            get {
                return ResourceManager.GetString("StepEditer_OutMaxStep", resourceCulture);
            }
        }
        
        internal static string StepEditer_Success {
            get {
                return ResourceManager.GetString("StepEditer_Success", resourceCulture);
            }
        }
        
        internal static string StepEditerClearItem {
            get {
                return ResourceManager.GetString("StepEditerClearItem", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_CC {
            get {
                return ResourceManager.GetString("TDevModeFunc_CC", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_CCD {
            get {
                return ResourceManager.GetString("TDevModeFunc_CCD", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_Charge {
            get {
                return ResourceManager.GetString("TDevModeFunc_Charge", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_CP {
            get {
                return ResourceManager.GetString("TDevModeFunc_CP", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_CR {
            get {
                return ResourceManager.GetString("TDevModeFunc_CR", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_CRD {
            get {
                return ResourceManager.GetString("TDevModeFunc_CRD", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_CV {
            get {
                return ResourceManager.GetString("TDevModeFunc_CV", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_CVD {
            get {
                return ResourceManager.GetString("TDevModeFunc_CVD", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_Discharge {
            get {
                return ResourceManager.GetString("TDevModeFunc_Discharge", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_ESR {
            get {
                return ResourceManager.GetString("TDevModeFunc_ESR", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_FJ {
            get {
                return ResourceManager.GetString("TDevModeFunc_FJ", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_MPPT {
            get {
                return ResourceManager.GetString("TDevModeFunc_MPPT", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_OCP {
            get {
                return ResourceManager.GetString("TDevModeFunc_OCP", resourceCulture);
            }
        }
        
        internal static string TDevModeFunc_SEQ {
            get {
                return ResourceManager.GetString("TDevModeFunc_SEQ", resourceCulture);
            }
        }
        
        internal static string TDevPropFunc_Onther {
            get {
                return ResourceManager.GetString("TDevPropFunc_Onther", resourceCulture);
            }
        }
        
        internal static string TDevPropFunc_Prop {
            get {
                return ResourceManager.GetString("TDevPropFunc_Prop", resourceCulture);
            }
        }
        
        internal static string TDevPropFunc_VonOff {
            get {
                return ResourceManager.GetString("TDevPropFunc_VonOff", resourceCulture);
            }
        }
        
        internal static string TfrmConfigSoftware_btnClearBufferClick {
            get {
                return ResourceManager.GetString("TfrmConfigSoftware_btnClearBufferClick", resourceCulture);
            }
        }
        
        internal static string THostObj_Connect {
            get {
                return ResourceManager.GetString("THostObj_Connect", resourceCulture);
            }
        }
        
        internal static string THostPage_ChkChlIsOK {
            get {
                return ResourceManager.GetString("THostPage_ChkChlIsOK", resourceCulture);
            }
        }
        
        internal static string THostPageOP_EditSEQ {
            get {
                return ResourceManager.GetString("THostPageOP_EditSEQ", resourceCulture);
            }
        }
        
        internal static string TSEQFile_FileName {
            get {
                return ResourceManager.GetString("TSEQFile_FileName", resourceCulture);
            }
        }
    }
}
