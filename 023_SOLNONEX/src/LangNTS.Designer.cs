namespace SOLNONEX {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LangNTS {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal LangNTS() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SOLNONEX.LangNTS", typeof(LangNTS).Assembly);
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
        
        internal static string btnQConfigDevices_COM {
            get {
                return ResourceManager.GetString("btnQConfigDevices_COM", resourceCulture);
            }
        }
        
        internal static string btnQConfigDevices_LAN {
            get {
                return ResourceManager.GetString("btnQConfigDevices_LAN", resourceCulture);
            }
        }
        
        internal static string FormBeginWait {
            get {
                return ResourceManager.GetString("FormBeginWait", resourceCulture);
            }
        }
        
        internal static string FormMain_FormClosing {
            get {
                return ResourceManager.GetString("FormMain_FormClosing", resourceCulture);
            }
        }
    }
}
