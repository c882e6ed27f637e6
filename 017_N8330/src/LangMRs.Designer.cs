namespace N8330 {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("N8330.LangMRs", typeof(LangMRs).Assembly);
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
        
        internal static string CCol_PortName {
            get {
                return ResourceManager.GetString("CCol_PortName", resourceCulture);
            }
        }
        
        internal static string CCol_ZTExp {
            get {
                return ResourceManager.GetString("CCol_ZTExp", resourceCulture);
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
        
        internal static string FrameHostConnFailed {
            get {
                return ResourceManager.GetString("FrameHostConnFailed", resourceCulture);
            }
        }
        
        internal static string RDInterval_1 {
            get {
                return ResourceManager.GetString("RDInterval_1", resourceCulture);
            }
        }
        
        internal static string RDInterval_2 {
            get {
                return ResourceManager.GetString("RDInterval_2", resourceCulture);
            }
        }
        
        internal static string RDInterval_3 {
            get {
                return ResourceManager.GetString("RDInterval_3", resourceCulture);
            }
        }
        
        internal static string RDInterval_4 {
            get {
                return ResourceManager.GetString("RDInterval_4", resourceCulture);
            }
        }
        
        internal static string TfrmConfigSoftware_btnClearBufferClick {
            get {
                return ResourceManager.GetString("TfrmConfigSoftware_btnClearBufferClick", resourceCulture);
            }
        }
        
        internal static string THostPage_ChkChlIsOK {
            get {
                return ResourceManager.GetString("THostPage_ChkChlIsOK", resourceCulture);
            }
        }
    }
}
