/*
 * Fixes the shared database layer to MgrMeasure.db in the application path and exposes one lazily
 * created instance of it through G_DBMain.
 */
namespace FenveDor
{
    /// <summary>
    /// 主数据库对象，继承自TDmDB
    /// </summary>
    public class TDmDBMain : TDmDB
    {
        //获取数据库文件的文件名（完整路径）
        public static string GetDatFileName()
        {
            return PublicSys.afxGetAppPath() + "MgrMeasure.db";
        }

        /// <summary>
        /// 构造函数，固定设置数据库对象的DbFileName文件名属性
        /// </summary>
        public TDmDBMain()
        {
            this.DbFileName = GetDatFileName();
        }

        /// <summary>
        /// 升级数据库，兼容在维护过程中的过度
        /// </summary>
        public override void UpgradeDB()
        {
        }
    }

    public static class G_DBMain
    {
        private static TDmDBMain FDBMain;
        public static TDmDBMain AfxdmDBMain
        {
            get
            {
                // Created on the first read of AfxdmDBMain and returned to every later caller, so
                // all callers share one connection and one error list.
                if (FDBMain == null)
                {
                    FDBMain = new TDmDBMain();
                }
                return FDBMain;
            }
        }

    }



}
