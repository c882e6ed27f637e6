/*
 * Gives typed access to the LangMRs resources. The ResourceManager is built on first use. Each
 * string property looks up its key with the Culture set here; a null Culture means the current UI
 * culture.
 */
namespace N8352 {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等 (LangMRs.resx; the strings this part reads).
    /// </summary>
    internal class LangMRs {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal LangMRs() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Built from the "N8352.LangMRs" resources of this assembly the first time it is
                // asked for, then reused.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("N8352.LangMRs", typeof(LangMRs).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   查找类似 量程 的本地化字符串。
        /// </summary>
        internal static string FrameHostDT_ARange {
            get {
                // ResourceManager.GetString returns null when the key is not in the resources.
                return ResourceManager.GetString("FrameHostDT_ARange", resourceCulture);
            }
        }
    }
}
