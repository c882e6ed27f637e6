/*
 * Holds one database file that is created by copying a template and that keeps screen and check
 * settings as key/value pairs. CreateFile copies the template to the target path, then opens the
 * copy and writes the "NGIProject" caption. GetDefaultDBFile opens the template itself rather than
 * a copy. Every property goes through the inherited GetXTCS/SetXTCS pair. Each property uses a
 * fixed key and a default string, and converts the stored text to and from bool, int or string.
 */
using System;
using FenveDor;
using System.IO;



namespace CPub.DB
{
    /// <summary>
    /// 数据库对象
    /// </summary>
    public class TDmDBFileNDAT :TDmDB
    {
        /// <summary>
        /// 默认数据库模板文件
        /// </summary>
        /// <returns></returns>
        public static string GetTemplateFile()
        {
            // The name is appended directly to whatever afxGetAppPath returns; no path separator
            // is inserted here.
            return PublicSys.afxGetAppPath() + "Data.fmdb";
        }

        /// <summary>
        /// 创建文件
        /// </summary>
        /// <param name="AFileName"></param>
        /// <returns></returns>
        public static Boolean CreateFile(string AFileName)
        {
            // Returns false and leaves any existing file at AFileName untouched when the template
            // is missing. Otherwise it replaces that file with a fresh copy of the template and
            // returns true.
            Boolean Result = false;
            string SF = TDmDBFileNDAT.GetTemplateFile();
            string DF=AFileName;

            // The old file is deleted only when the template is there to replace it.
            if (System.IO.File.Exists(DF) && System.IO.File.Exists(SF))
            {
                System.IO.File.Delete(DF);
            }
            if (System.IO.File.Exists(SF))
            {
                // The overwrite flag is true, so the copy still succeeds if the file at DF could
                // not be removed by the Delete above.
                System.IO.File.Copy(SF, DF,true);

                // A separate instance opens the new copy only to stamp its system caption. The
                // caller gets no object back and must call ConnFile itself to use the file.
                TDmDBFileNDAT DB = new TDmDBFileNDAT();
                DB.ConnDB(AFileName);
                DB.SetSystemCaption("NGIProject");
                // Result reflects only that the template was found and copied. The value returned
                // by ConnDB is not consulted.
                Result = true;
            }

            return Result;
        }

        /// <summary>
        /// 打开数据库文件
        /// </summary>
        /// <param name="AFileName">文件名</param>
        /// <returns></returns>
        public Boolean ConnFile(string AFileName)
        {
            // Returns whatever the inherited ConnDB reports for opening AFileName.
            return base.ConnDB(AFileName);
        }

        public override void UpgradeDB()
        {
        }

        /// <summary>
        /// 工作界面通道状态列
        /// </summary>
        public Boolean VisibleP_WL
        {
            get
            {
                // Booleans are kept as integer text. The setter writes MyBoolToInt(value) as a
                // string, and the getter parses it back with StrToIntDef and MyIntToBool, passing
                // "0" and 0 as defaults. The same pattern, with a different key, is repeated by
                // each Boolean property below.
                return PublicSys.MyIntToBool(PublicSys.StrToIntDef(this.GetXTCS("M_VisibleP_WL", "0"),0));
            }
            set
            {
                this.SetXTCS("M_VisibleP_WL", PublicSys.MyBoolToInt(value).ToString());
            }
        }

        /// <summary>
        /// 工作界面通道电阻
        /// </summary>
        public Boolean VisibleR_WL
        {
            get
            {
                return PublicSys.MyIntToBool(PublicSys.StrToIntDef(this.GetXTCS("M_VisibleR_WL", "0"), 0));
            }
            set
            {
                this.SetXTCS("M_VisibleR_WL", PublicSys.MyBoolToInt(value).ToString());
            }
        }

        /// <summary>
        /// 通道电压
        /// </summary>
        public Boolean VisibleT_WL
        {
            get
            {
                return PublicSys.MyIntToBool(PublicSys.StrToIntDef(this.GetXTCS("M_VisibleT_WL", "0"), 0));
            }
            set
            {
                this.SetXTCS("M_VisibleT_WL", PublicSys.MyBoolToInt(value).ToString());
            }
        }

        /// <summary>
        /// 状态直方图
        /// </summary>
        public Boolean VisibleP_Chart
        {
            get
            {
                return PublicSys.MyIntToBool(PublicSys.StrToIntDef(this.GetXTCS("M_VisibleP_Chart", "0"), 0));
            }
            set
            {
                this.SetXTCS("M_VisibleP_Chart", PublicSys.MyBoolToInt(value).ToString());
            }
        }

        /// <summary>
        /// 电阻直方图
        /// </summary>
        public Boolean VisibleR_Chart
        {
            get
            {
                return PublicSys.MyIntToBool(PublicSys.StrToIntDef(this.GetXTCS("M_VisibleR_Chart", "0"), 0));
            }
            set
            {
                this.SetXTCS("M_VisibleR_Chart", PublicSys.MyBoolToInt(value).ToString());
            }
        }

        /// <summary>
        /// 电压直方图
        /// </summary>
        public Boolean VisibleT_Chart
        {
            get
            {
                return PublicSys.MyIntToBool(PublicSys.StrToIntDef(this.GetXTCS("M_VisibleT_Chart", "0"), 0));
            }
            set
            {
                this.SetXTCS("M_VisibleT_Chart", PublicSys.MyBoolToInt(value).ToString());
            }
        }

        /// <summary>
        /// SciChart
        /// </summary>
        public Boolean SciChartEnabled
        {
            get
            {
                // Shares the storage pattern of the other flags, under the key
                // "M_SciChartEnabled".
                return PublicSys.MyIntToBool(PublicSys.StrToIntDef(this.GetXTCS("M_SciChartEnabled", "0"), 0));
            }
            set
            {
                this.SetXTCS("M_SciChartEnabled", PublicSys.MyBoolToInt(value).ToString());
            }
        }

        /// <summary>
        /// These keys are declared once because each is used by both the getter and the setter of
        /// its property. The remaining properties spell their keys inline.
        /// </summary>
        private const string C_M_VisibleAh_WL = "M_VisibleAh_WL";
        private const string C_M_dwStrAh = "M_dwStrAh";
        private const string C_M_VisibleWh_WL = "M_VisibleWh_WL";
        private const string C_M_dwStrWh = "M_dwStrWh";


        /// <summary>
        /// Ah列
        /// </summary>
        public Boolean VisibleAh_WL
        {
            get
            {
                return PublicSys.MyIntToBool(PublicSys.StrToIntDef(this.GetXTCS(C_M_VisibleAh_WL, "0"), 0));
            }
            set
            {
                this.SetXTCS(C_M_VisibleAh_WL, PublicSys.MyBoolToInt(value).ToString());
            }
        }

        /// <summary>
        /// Ah单位
        /// </summary>
        public String DWStrAh
        {
            get
            {
                // Unit text is stored and returned verbatim, with an empty string passed as the
                // default. No parsing is involved, unlike the flag properties.
                return this.GetXTCS(C_M_dwStrAh,"");
            }
            set
            {
                this.SetXTCS(C_M_dwStrAh,value);
            }
        }
        

        /// <summary>
        /// Wh列
        /// </summary>
        public Boolean VisibleWh_WL
        {
            get
            {
                return PublicSys.MyIntToBool(PublicSys.StrToIntDef(this.GetXTCS(C_M_VisibleWh_WL, "0"), 0));
            }
            set
            {
                this.SetXTCS(C_M_VisibleWh_WL, PublicSys.MyBoolToInt(value).ToString());
            }
        }

        /// <summary>
        /// Wh单位
        /// </summary>
        public String DWStrWh
        {
            get
            {
                return this.GetXTCS(C_M_dwStrWh,"");
            }
            set
            {
                this.SetXTCS(C_M_dwStrWh,value);
            }
        }

        /// <summary>
        /// DVM列
        /// </summary>
        public Boolean VisibleDVM
        {
            get
            {
                return PublicSys.MyIntToBool(PublicSys.StrToIntDef(this.GetXTCS("M_VisibleDVM_WL", "0"), 0));
            }
            set
            {
                this.SetXTCS("M_VisibleDVM_WL", PublicSys.MyBoolToInt(value).ToString());
            }
        }

        /// <summary>
        /// 启用电压单调性
        /// </summary>
        public Boolean EnabledVdw
        {
            get
            {
                return PublicSys.MyIntToBool(PublicSys.StrToIntDef(this.GetXTCS("M_EnabledVdw", "0"), 0));
            }
            set
            {
                this.SetXTCS("M_EnabledVdw", PublicSys.MyBoolToInt(value).ToString());
            }
        }

        /// <summary>
        /// 电压单调性范围
        /// </summary>
        public Int32 Vdw
        {
            get
            {
                // The range is stored as decimal text, and the getter passes 0 to StrToIntDef as
                // the fallback. For example, setting 5 stores "5" and reads back 5.
                return PublicSys.StrToIntDef(this.GetXTCS("M_Vdw", "0"),0);
            }
            set
            {
                this.SetXTCS("M_Vdw",value.ToString());
            }
        }

        /// <summary>
        /// 启用容量单调性
        /// </summary>
        public Boolean EnabledAdw
        {
            get
            {
                return PublicSys.MyIntToBool(PublicSys.StrToIntDef(this.GetXTCS("M_EnabledAdw", "0"), 0));
            }
            set
            {
                this.SetXTCS("M_EnabledAdw", PublicSys.MyBoolToInt(value).ToString());
            }
        }

        /// <summary>
        /// 容量单调性范围
        /// </summary>
        public Int32 Adw
        {
            get
            {
                // Same storage rule as Vdw, under the key "M_Adw".
                return PublicSys.StrToIntDef(this.GetXTCS("M_Adw", "0"),0);
            }
            set
            {
                this.SetXTCS("M_Adw",value.ToString());
            }
        }

        #region 默认数据库文件

        /// <summary>
        /// 获得系统默认的数据库文件
        /// </summary>
        /// <returns></returns>
        public static TDmDBFileNDAT GetDefaultDBFile()
        {
            TDmDBFileNDAT Result = new TDmDBFileNDAT();

            // This connects to the template file itself, not to a copy. Settings written through
            // the returned object change the file that later CreateFile calls copy from.
            Result.ConnFile(GetTemplateFile());
            return Result;
        }
        #endregion

    }
}
