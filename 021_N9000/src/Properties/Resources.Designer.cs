namespace N9000.Properties {
    /// <summary>
    /// The module's image resources (Resources.resx); FrameMPage's NB101 button reads View32.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("N9000.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap View32 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("View32")));
            }
        }
    }
}
