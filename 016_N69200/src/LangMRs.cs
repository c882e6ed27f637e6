/*
 * Gives the module typed, read-only access to its localized strings. One ResourceManager over the
 * embedded resources named N69200.LangMRs is built on first use and kept in a static field. Each
 * string property asks that manager for the key spelled exactly like the property, passing the
 * shared Culture. When Culture is unset, the lookup follows the calling thread's UI culture, so
 * the same property can return different text after a language change. Nothing is cached per
 * string, and every read performs a fresh lookup.
 */
namespace N69200 {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等 (LangMRs.resx; the strings this part reads).
    /// </summary>
    internal class LangMRs {

        /// <summary>
        /// Null until ResourceManager is first read. From then on it holds the one manager that
        /// every property reuses, so the resource set of the assembly is located once per process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Shared by all properties. While it stays null, GetString falls back to the current
        /// thread's CurrentUICulture on every call.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Instances carry no state because every member is static, so callers go through the type
        /// itself.
        /// </summary>
        internal LangMRs() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals tests the field for null without calling any equality overload.
                // Only a read that finds the field empty builds a manager.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the root namespace plus the resource file name. If
                    // the embedded resources are renamed or moved to another namespace, the first
                    // string lookup throws MissingManifestResourceException instead of returning
                    // text.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("N69200.LangMRs", typeof(LangMRs).Assembly);
                    // Kept for the life of the process, since nothing in this class resets the
                    // field.
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Changing this affects every string property at once, but only for lookups made after the
        /// change. Text already copied into controls keeps the old language.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Assigning null sends lookups back to the thread's UI culture.
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Returns null when neither the chosen culture nor its fallback resources contain the key.
        /// The same holds for every property here, so code that formats the result gets null rather
        /// than an exception for a missing entry.
        /// </summary>
        internal static string C_Hint_OPFailed {
            get {
                // The key literal must match the resource entry exactly. Renaming the property
                // alone leaves the lookup working, but changing this literal without the matching
                // resx entry yields null.
                return ResourceManager.GetString("C_Hint_OPFailed", resourceCulture);
            }
        }

        internal static string C_Hint_Reset {
            get {
                return ResourceManager.GetString("C_Hint_Reset", resourceCulture);
            }
        }

        /// <summary>
        /// The five C_MPPT_Ret_ properties are separate keys, each looked up on its own read. None
        /// is derived from another, and each can be missing independently.
        /// </summary>
        internal static string C_MPPT_Ret_Imp {
            get {
                return ResourceManager.GetString("C_MPPT_Ret_Imp", resourceCulture);
            }
        }

        internal static string C_MPPT_Ret_Isc {
            get {
                return ResourceManager.GetString("C_MPPT_Ret_Isc", resourceCulture);
            }
        }

        internal static string C_MPPT_Ret_MPP {
            get {
                return ResourceManager.GetString("C_MPPT_Ret_MPP", resourceCulture);
            }
        }

        internal static string C_MPPT_Ret_Vmp {
            get {
                return ResourceManager.GetString("C_MPPT_Ret_Vmp", resourceCulture);
            }
        }

        internal static string C_MPPT_Ret_Voc {
            get {
                return ResourceManager.GetString("C_MPPT_Ret_Voc", resourceCulture);
            }
        }

        /// <summary>
        /// The three range captions use the same manager and culture. With Culture null and a UI
        /// culture that has no satellite resources, each falls back to the neutral text in the main
        /// assembly.
        /// </summary>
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

        /// <summary>
        /// C_SEQFileName and TSEQFile_FileName are distinct keys, so they can hold different text
        /// even though both are read the same way.
        /// </summary>
        internal static string C_SEQFileName {
            get {
                return ResourceManager.GetString("C_SEQFileName", resourceCulture);
            }
        }

        /// <summary>
        /// Each read is a fresh resource lookup, so a caller that needs the text many times in a
        /// loop can keep the result in a local.
        /// </summary>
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

        internal static string DTRetDischarge_Ah {
            get {
                return ResourceManager.GetString("DTRetDischarge_Ah", resourceCulture);
            }
        }

        internal static string DTRetDischarge_Time {
            get {
                return ResourceManager.GetString("DTRetDischarge_Time", resourceCulture);
            }
        }

        internal static string DTRetTest {
            get {
                return ResourceManager.GetString("DTRetTest", resourceCulture);
            }
        }

        internal static string DTRet_Failed {
            get {
                return ResourceManager.GetString("DTRet_Failed", resourceCulture);
            }
        }

        /// <summary>
        /// The FrameMFCCD_ and FrameMFCC_ groups each supply one key for CC, CP, CR and CV. Adding
        /// a mode means adding both a resx entry and a property in this same pattern.
        /// </summary>
        internal static string FrameMFCCD_CC {
            get {
                return ResourceManager.GetString("FrameMFCCD_CC", resourceCulture);
            }
        }

        internal static string FrameMFCCD_CP {
            get {
                return ResourceManager.GetString("FrameMFCCD_CP", resourceCulture);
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

        /// <summary>
        /// The FrameMFOCP_ group has a StepTime key that the FrameMFOPP_ group below lacks, and
        /// each group is looked up independently of the other.
        /// </summary>
        internal static string FrameMFOCP_Init {
            get {
                return ResourceManager.GetString("FrameMFOCP_Init", resourceCulture);
            }
        }

        internal static string FrameMFOCP_JZDL {
            get {
                return ResourceManager.GetString("FrameMFOCP_JZDL", resourceCulture);
            }
        }

        internal static string FrameMFOCP_JZDY {
            get {
                return ResourceManager.GetString("FrameMFOCP_JZDY", resourceCulture);
            }
        }

        internal static string FrameMFOCP_StepI {
            get {
                return ResourceManager.GetString("FrameMFOCP_StepI", resourceCulture);
            }
        }

        internal static string FrameMFOCP_StepTime {
            get {
                return ResourceManager.GetString("FrameMFOCP_StepTime", resourceCulture);
            }
        }

        internal static string FrameMFOPP_Init {
            get {
                return ResourceManager.GetString("FrameMFOPP_Init", resourceCulture);
            }
        }

        internal static string FrameMFOPP_JZDL {
            get {
                return ResourceManager.GetString("FrameMFOPP_JZDL", resourceCulture);
            }
        }

        internal static string FrameMFOPP_JZDY {
            get {
                return ResourceManager.GetString("FrameMFOPP_JZDY", resourceCulture);
            }
        }

        internal static string FrameMFOPP_StepI {
            get {
                return ResourceManager.GetString("FrameMFOPP_StepI", resourceCulture);
            }
        }

        /// <summary>
        /// The nine FrameSEQStepEditor_Col_ keys are read like all the others here, so a missing
        /// key yields null, not an exception.
        /// </summary>
        internal static string FrameSEQStepEditor_Col_CVSleep {
            get {
                return ResourceManager.GetString("FrameSEQStepEditor_Col_CVSleep", resourceCulture);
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

        /// <summary>
        /// Each TDevModeFunc_ property returns text only. This class attaches no mode value or
        /// order to these captions, so any mapping from a mode to its caption has to be made
        /// outside it.
        /// </summary>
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

        internal static string TDevModeFunc_CP {
            get {
                return ResourceManager.GetString("TDevModeFunc_CP", resourceCulture);
            }
        }

        internal static string TDevModeFunc_CPCC {
            get {
                return ResourceManager.GetString("TDevModeFunc_CPCC", resourceCulture);
            }
        }

        internal static string TDevModeFunc_CPD {
            get {
                return ResourceManager.GetString("TDevModeFunc_CPD", resourceCulture);
            }
        }

        internal static string TDevModeFunc_CR {
            get {
                return ResourceManager.GetString("TDevModeFunc_CR", resourceCulture);
            }
        }

        internal static string TDevModeFunc_CRCC {
            get {
                return ResourceManager.GetString("TDevModeFunc_CRCC", resourceCulture);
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

        internal static string TDevModeFunc_CVCC {
            get {
                return ResourceManager.GetString("TDevModeFunc_CVCC", resourceCulture);
            }
        }

        internal static string TDevModeFunc_CVCR {
            get {
                return ResourceManager.GetString("TDevModeFunc_CVCR", resourceCulture);
            }
        }

        internal static string TDevModeFunc_CVD {
            get {
                return ResourceManager.GetString("TDevModeFunc_CVD", resourceCulture);
            }
        }

        /// <summary>
        /// Charge and Discharge sit in the same group but are looked up by their own keys, with no
        /// shared prefix logic.
        /// </summary>
        internal static string TDevModeFunc_Charge {
            get {
                return ResourceManager.GetString("TDevModeFunc_Charge", resourceCulture);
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

        internal static string TDevModeFunc_OPP {
            get {
                return ResourceManager.GetString("TDevModeFunc_OPP", resourceCulture);
            }
        }

        internal static string TDevModeFunc_SEQ {
            get {
                return ResourceManager.GetString("TDevModeFunc_SEQ", resourceCulture);
            }
        }

        internal static string TDevModeFunc_SZ {
            get {
                return ResourceManager.GetString("TDevModeFunc_SZ", resourceCulture);
            }
        }

        internal static string TDevModeFunc_Sweep {
            get {
                return ResourceManager.GetString("TDevModeFunc_Sweep", resourceCulture);
            }
        }

        internal static string TDevModeFunc_WAVE {
            get {
                return ResourceManager.GetString("TDevModeFunc_WAVE", resourceCulture);
            }
        }

        /// <summary>
        /// The property and the key share this exact spelling, so changing one without the other
        /// breaks the lookup.
        /// </summary>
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

        internal static string TSEQFile_FileName {
            get {
                return ResourceManager.GetString("TSEQFile_FileName", resourceCulture);
            }
        }

        /// <summary>
        /// These three entries are plain strings read from the resources. Reading them triggers no
        /// action.
        /// </summary>
        internal static string btnReset_Click {
            get {
                return ResourceManager.GetString("btnReset_Click", resourceCulture);
            }
        }

        internal static string btnReset_Click_Hint1 {
            get {
                return ResourceManager.GetString("btnReset_Click_Hint1", resourceCulture);
            }
        }

        internal static string btnReset_Click_Hint2 {
            get {
                return ResourceManager.GetString("btnReset_Click_Hint2", resourceCulture);
            }
        }

        /// <summary>
        /// A caption copied into a column header stays as it was, and only a new read of these
        /// CCol_ properties picks up a culture change.
        /// </summary>
        internal static string CCol_ON {
            get {
                return ResourceManager.GetString("CCol_ON", resourceCulture);
            }
        }

        internal static string CCol_ChlName {
            get {
                return ResourceManager.GetString("CCol_ChlName", resourceCulture);
            }
        }

        internal static string CCol_FunMode {
            get {
                return ResourceManager.GetString("CCol_FunMode", resourceCulture);
            }
        }

        internal static string CCol_ZTExp {
            get {
                return ResourceManager.GetString("CCol_ZTExp", resourceCulture);
            }
        }

        internal static string CCol_OnTime {
            get {
                return ResourceManager.GetString("CCol_OnTime", resourceCulture);
            }
        }

        internal static string CCol_ZHRet {
            get {
                return ResourceManager.GetString("CCol_ZHRet", resourceCulture);
            }
        }

        internal static string CCol_DataFile {
            get {
                return ResourceManager.GetString("CCol_DataFile", resourceCulture);
            }
        }

        /// <summary>
        /// The key and the property name coincide here too, and the lookup uses the same shared
        /// manager and Culture as every other entry.
        /// </summary>
        internal static string THostPage_ChkChlIsOK {
            get {
                return ResourceManager.GetString("THostPage_ChkChlIsOK", resourceCulture);
            }
        }

        /// <summary>
        /// New strings follow this same getter shape, with the key literal equal to the resx entry
        /// name.
        /// </summary>
        internal static string THostPageOP_EditSEQ {
            get {
                return ResourceManager.GetString("THostPageOP_EditSEQ", resourceCulture);
            }
        }
    }
}
