using System;

namespace FenveDor
{
    /// <summary>
    /// 数据库文件
    /// </summary>
    public class TDmDBFile : TDmDB
    {
        public static string GetTemplateFile()
        {
            // The template database is expected in the application directory.
            return PublicSys.afxGetAppPath() + "Data.fmdb";
        }

        /// <summary>
        /// 创建文件，实际上是拷贝Data.三坐标数据文件，并且命名为{AFileName}改名文件
        /// </summary>
        /// <param name="AFileName"></param>
        /// <returns></returns>
        public static Boolean CreateFile(string AFileName)
        {
            Boolean Result = false;
            string strSrc = GetTemplateFile();//模板文件
            string strDest = AFileName;
            // An existing destination is deleted only when the template is present.
            if (System.IO.File.Exists(strDest) && System.IO.File.Exists(strSrc))
            {
                System.IO.File.Delete(strDest);
            }
            if (System.IO.File.Exists(strSrc))
            {
                System.IO.File.Copy(strSrc, strDest, true);
                // After copying, the new file is stamped with the system caption in its XTCS
                // table.
                TDmDBFile file=new TDmDBFile();
                file.ConnDB(AFileName);
                file.SetSystemCaption("NGIProject");//系统标识
                Result = true;
            }
            return Result; 
        }

        /// <summary>
        /// 连接文件，返回结果
        /// </summary>
        /// <param name="AFileName">string:要连接的文件名</param>
        /// <returns></returns>
        public Boolean ConnFile(string AFileName)
        {
            return ConnDB(AFileName);//连接数据库
        }

        /// <summary>
        /// 实现库版本升级功能
        /// </summary>
        public override void UpgradeDB()
        {
        }

        /// <summary>
        /// 返回一个与默认模板文件绑定的TDmDBFile对象
        /// </summary>
        /// <returns></returns>
        public static TDmDBFile GetDefaultDBFile()
        { 
            TDmDBFile Result=new TDmDBFile ();
            // The returned object points at the template itself, so writes through it change the
            // template used by CreateFile.
            Result.ConnFile(GetTemplateFile());
            return Result;
        }
    }
}
