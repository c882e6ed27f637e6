/*
 * Loads and frees the app config through AfxAppConfig. Gives one shared host object, which is
 * created on the first read of AfxHostObj.
 */
using FenveDor;
using N3410.Config;
using N3410.Host;

namespace N3410
{
    /// <summary>
    /// Process-wide holder of the host object, created on first access.
    /// </summary>
    internal static class G_AppGlobal
    {
        private static THostObj G_Host;

        public static void LoadObj()
        {
            AfxAppConfig.LoadObj();
        }

        public static void FreeObj()
        {
            // Only the config is released; the host object is kept.
            AfxAppConfig.FreeObj();
        }

        public static THostObj AfxHostObj
        {
            get
            {
                if (G_Host == null)
                {
                    G_Host = new THostObj();
                }
                return G_Host;
            }
        }
    }
}
