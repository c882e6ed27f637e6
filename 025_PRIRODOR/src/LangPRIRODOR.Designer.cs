namespace PRIRODOR {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LangPRIRODOR {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal LangPRIRODOR() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PRIRODOR.LangPRIRODOR", typeof(LangPRIRODOR).Assembly);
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
        
        internal static string barBtnExit {
            get {
                return ResourceManager.GetString("barBtnExit", resourceCulture);
            }
        }
        
        internal static string barBtnExport {
            get {
                return ResourceManager.GetString("barBtnExport", resourceCulture);
            }
        }
        
        internal static string barBtnLocalFile {
            get {
                return ResourceManager.GetString("barBtnLocalFile", resourceCulture);
            }
        }
        
        internal static string barBtnOpen {
            get {
                return ResourceManager.GetString("barBtnOpen", resourceCulture);
            }
        }
        
        internal static string C_AppTitle {
            get {
                return ResourceManager.GetString("C_AppTitle", resourceCulture);
            }
        }
        
        internal static string FrameFXDataView_DoExport {
            get {
                return ResourceManager.GetString("FrameFXDataView_DoExport", resourceCulture);
            }
        }
    }
}
