/*
 * Base class for device configuration that keeps a list of cards and reads the device count from
 * an XML file's Head node. It parses firmware version text into a number and maps text to the
 * NB101, NB102 or NB103 type. It opens a card's communication port over serial or LAN according to
 * the card's TXMode. ReadInfo and ShowDlg are virtual defaults that subclasses can override.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using FenveDor;
using FenveDor.DB;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

using CPub;
using CPub.Config;




namespace N9000.Config
{
    public class TDevicesConfig
    {

        #region: 常熟， 字符串 -------------------------------------------*
        public const string C_DevLX_NB101 = "NB101";               // 监测单元卡类型
        public const string C_DevLX_NB102 = "NB102";               // 监测单元卡类型
        public const string C_DevLX_NB103 = "NB103";               // 监测单元卡类型

        #endregion ------------------------------------------------------*/

        #region : 变量 ---------------------------------------------------*
        protected List<TN8KCard> FCardList;             // 卡件列表

        protected int FBeginIP;                   // 硬件配置文件中的IP地址设置下限值

        #endregion ------------------------------------------------------*/

        #region 构造 ---------------------------------------------------*
        public TDevicesConfig()
            : base()
        {
            FCardList = new List<TN8KCard>();
        }
        #endregion ------------------------------------------------------*/



        protected void ClearCard()
        {
            FCardList.Clear();
        }


        /// <summary>
        /// Returns 0 when the file is missing or has no Head node; otherwise it returns Head's
        /// ItemCount, with 0 passed as the ReadInt default.
        /// </summary>
        public int GetDevicesCount(string AFileName)
        {
            int Ret = 0;

            if (File.Exists(AFileName) == false)
            {
                return 0;
            }

            TMyNativeXML vXML = new TMyNativeXML(false);
            vXML.LoadFile(AFileName);

            TMyXmlNode FNodeHead = vXML.Root.FindNode("Head");

            if (FNodeHead != null)
            {
                Ret = FNodeHead.ReadInt("ItemCount", 0);
            }

            return Ret;
        }

        /// <summary>
        /// 固件版本解析
        /// </summary>
        protected double ParseProgVer(string AVerStr)
        {
            // Tries the second underscore-separated field first and falls back to the third only
            // when that attempt yields 0, whether it failed or really parsed as 0.
            double Ret = _ParseProgVer1(AVerStr);
            if (Ret == 0.0)
            {
                Ret = _ParseProgVer2(AVerStr);
            }
            return Ret;
        }


        /// <summary>
        /// Example "AB_S2.05R": trimming '#' and '\0' from the ends and splitting on '_' gives the
        /// field "S2.05R". The text after the first 'S' is "2.05R", and trimming R and D from its
        /// ends leaves "2.05", giving 2.05. When the field has no 'S', IndexOf returns -1, so the
        /// whole field is parsed.
        /// </summary>
        private double _ParseProgVer1(string AVerStr)
        {
            double Ret = 0;
            int T = 0;
            if (AVerStr == "")
            {
                return Ret;
            }

            // Any exception, from a null string or a non-numeric field, is swallowed and leaves
            // the result at 0.
            try
            {

                string[] FVV = AVerStr.Trim('#', '\0').Split('_');

                if (FVV.Length > 1)
                {
                    string FDate = FVV[1];
                    T = FDate.IndexOf('S') + 1;
                    string AVa = FDate.Substring(T);
                    AVa = AVa.Trim('R', 'D');

                    Ret = Convert.ToDouble(AVa);
                }

            }
            catch 
            {
            }




            return Ret;
        }

        /// <summary>
        /// Same steps as _ParseProgVer1 but on the third field, so "AB_C_S3.1" gives 3.1; fewer
        /// than three fields gives 0.
        /// </summary>
        private double _ParseProgVer2(string AVerStr)
        {
            double Ret = 0;
            int T = 0;
            if (AVerStr == "")
            {
                return Ret;
            }

            try
            {

                string[] FVV = AVerStr.Trim('#', '\0').Split('_');

                if (FVV.Length > 2)
                {
                    string FDate = FVV[2];
                    T = FDate.IndexOf('S') + 1;
                    string AVa = FDate.Substring(T);
                    AVa = AVa.Trim('R', 'D');

                    Ret = Convert.ToDouble(AVa);
                }

            }
            catch 
            {
            }




            return Ret;

        }

        /// <summary>
        /// Default behaviour for a card: one channel at address 0 and version "1.000".
        /// </summary>
        protected virtual void ReadInfo(TN8KCard ACard)
        {

            int vCount = 1;

            ACard.ClearNode();
            for (int i = 0; i < vCount; i++)
            {
                TN8KChl FChl = ACard.AddNode();

                FChl.DevAddr = i;
            }
            ACard.ProgVer = "1.000";
        }

        protected string ParseDevLX(string AValue, out TDevLX ALXID)
        {
            // ALXID names the same type as the returned string; NB101 when none is found.
            ALXID = TDevLX.NB101;
            string Ret = "";
            if (string.IsNullOrEmpty(AValue))
            {
                return Ret;
            }
            // Substring checks run in this order and the first match wins, so "XNB102Y" yields
            // "NB102" and TDevLX.NB102.
            if (AValue.IndexOf(C_DevLX_NB101) >= 0)
            {
                Ret = C_DevLX_NB101;
            }
            else if (AValue.IndexOf(C_DevLX_NB102) >= 0)
            {
                Ret = C_DevLX_NB102;
                ALXID = TDevLX.NB102;
            }
            else if (AValue.IndexOf(C_DevLX_NB103) >= 0)
            {
                Ret = C_DevLX_NB103;
                ALXID = TDevLX.NB103;
            }

            return Ret;
        }



        #region "打开通道"
        /// <summary>
        /// TXMode 1 opens a serial port and any other value opens LAN, both with the card's SysID;
        /// the port's own result is returned.
        /// </summary>
        public static bool OpenTXPort(TN8KCard ACard, CSTX.TTXCSCustomPort ATXPort)
        {
            bool Ret;
            if (ACard.TXMode == 1)
            {
                Ret = ATXPort.OpenCom(ACard.ComName, ACard.ComBoudrate, ACard.ComCheck, ACard.SysID);
            }
            else
            {
                Ret = ATXPort.OpenLan(ACard.LanIP, ACard.LanPort, ACard.SysID);
            }
            return Ret;
        }

        #endregion

        /// <summary>
        /// The default returns false without showing anything.
        /// </summary>
        public virtual bool ShowDlg(bool AIsConn)
        {
            return false;
        }

    }

}
