/*
 * Holds one device's script: its device ID, its ordered step list and its config. It saves and
 * loads as an XML file with a Head flag and a Step node, or as a CSV table with one row per step.
 * MgrXML does the node work for these files and for TSEQFile. Loading replaces the steps, while
 * Assign copies steps from another script.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveDor;

namespace ALSAVIA.UIHost.SEQV2
{
    /// <summary>
    /// SEQ列表
    /// </summary>
    class TSEQScripts
    {
        public TSEQScripts()
        {
            FList = new TSEQItemList();
            FConfig = new TSEQListConfig();
        }

        public void PutDevID(TDevID AValue)
        {
            FDevID = AValue;
        }


        public void PutDevID(string ANID, string ACaption)
        {
            FDevID = TDevID.MakeDevID(ANID, ACaption);
        }

        private TDevID FDevID;
        /// <summary>
        /// 设备ID
        /// </summary>
        public TDevID DevID
        {
            get { return FDevID; }
        }


        private TSEQItemList FList;
        /// <summary>
        /// SEQ列表
        /// </summary>
        public TSEQItemList List
        {
            get { return FList; }
        }

        private TSEQListConfig FConfig;
        /// <summary>
        /// 其它设置
        /// </summary>
        public TSEQListConfig Config
        {
            get { return FConfig; }
        }

        public void Assign(TSEQScripts ASource, bool ACopyDevID = false)
        {
            // Only the steps are copied, plus the device ID when ACopyDevID is true; Config keeps
            // its own values. Steps are cloned, so later edits to one script do not show in the
            // other. A null source changes nothing.
            if (ASource == null)
                return;

            if (ACopyDevID == true)
            {
                FDevID = ASource.FDevID;
            }

            ClearItem();
            for (int i = 0; i < ASource.FList.Count; i++)
            {
                TSEQItem oi = ASource.FList[i];
                TSEQItem xxi = oi.CloneObj();
                FList.Add(xxi);
            }
        }

        public void ClearItem()
        {
            this.FList.Clear();
        }

        public TSEQItem AddItem()
        {
            TSEQItem ret = new TSEQItem();
            this.FList.Add(ret);
            return ret;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="AFileName"></param>
        /// <returns></returns>
        public int LoadXMLFile(string AFileName)
        {
            // Returns -1 when the file is missing and -2 when Head is absent or carries another
            // flag. A missing Step node still returns 1 with nothing changed.
            int nRet = -1;

            if (System.IO.File.Exists(AFileName) == false)
                return nRet;

            TMyNativeXML x = new TMyNativeXML(false);
            x.LoadFile(AFileName);

            TMyXmlNode nroot = x.Root;
            TMyXmlNode nhead = nroot.FindNode("Head");
            nRet = -2;
            if (nhead == null)
                return nRet;

            if (nhead.ReadString("FileLB", "") != CSEQFile_StrFlag)
                return nRet;

            nhead = nroot.FindNode("Step");
            if (nhead != null)
            {
                this.MgrXML(nhead, true);
            }


            return 1;
        }

        /// <summary>
        /// SEQ正式存储文件格式标识
        /// </summary>
        public const string CSEQFile_StrFlag = "ALSAVIA_SEQFile";

        /// <summary>
        /// 存账
        /// </summary>
        /// <param name="AFileName"></param>
        /// <returns></returns>
        public int SaveXMLFile(string AFileName)
        {
            // Returns 1 in every case; AFileName is passed to the XML saver unchanged.
            TMyNativeXML x = new TMyNativeXML(true);
            TMyXmlNode nroot = x.Root;
            TMyXmlNode nhead = nroot.NodeNew("Head");
            nhead.WriteString("FileLB", CSEQFile_StrFlag);

            nhead = nroot.NodeNew("Step");
            this.MgrXML(nhead, false);

            x.SaveFile(AFileName);

            return 1;
        }

        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead == true)
            {
                // The round count is stored as the attribute SEQRunCount of this same node, not as
                // the RunCount value that TSEQListConfig.MgrXML handles.
                this.Config.RunCount = ANode.ReadAttributeInteger("SEQRunCount", this.Config.RunCount);
            }
            else
            {
                ANode.WriteAttributeInteger("SEQRunCount", this.Config.RunCount);
            }

            if (ARead == true)
            {
                this.ClearItem();

                // Items are read from Item0 up to Count - 1. Missing ones are skipped, so the list
                // can end up shorter than Count. Each new step keeps its defaults for any
                // attribute that is absent.
                int nCount = ANode.ReadAttributeInteger("Count", 0);
                for (int i = 0; i < nCount; i++)
                {
                    TMyXmlNode nitem = ANode.FindNode(string.Format("Item{0}", i));
                    if (nitem == null)
                        continue;
                    TSEQItem ci = new TSEQItem();
                    this.FList.Add(ci);
                    ci.MgrXML(nitem, true);
                }
            }
            else
            {
                // Writes Count first and then Item0 onward, the layout the read branch expects.
                ANode.WriteAttributeInteger("Count", FList.Count);

                for (int i = 0; i < FList.Count; i++)
                {
                    TMyXmlNode nitem = ANode.NodeNew(string.Format("Item{0}", i));
                    TSEQItem xi = FList[i];
                    xi.MgrXML(nitem, false);
                }
            }
        }

        #region 支持存为CSV
        /// <summary>
        /// These header texts are the CSV column names; a loaded file must use exactly these names
        /// for its values to be picked up.
        /// </summary>
        private const string C_CSVCol_ISet = "工作电流";
        private const string C_CSVCol_OnTime = "ON时长(s)";
        private const string C_CSVCol_OffTime = "OFF时长(s)";
        private const string C_CSVCol_LoopNum = "循环次数";

        private System.Data.DataTable CreateCSVTable()
        {
            System.Data.DataTable ret = new System.Data.DataTable();
            System.Data.DataColumnCollection cs = ret.Columns;

            cs.Add(C_CSVCol_ISet, typeof(double));
            // The on and off times are double columns, so fractional seconds are kept in CSV. For
            // example, 2.5 s is stored as 2.5.
            cs.Add(C_CSVCol_OnTime, typeof(double));
            cs.Add(C_CSVCol_OffTime, typeof(double));
            cs.Add(C_CSVCol_LoopNum, typeof(int));

            return ret;
        }

        public int LoadCSVFile(string AFileName)
        {
            // Replaces all steps with one step per row, and a null cell leaves that value at the
            // step's default. A non-numeric cell makes the conversion throw. Returns 1 on success.
            System.Data.DataTable dt = TCSVFile.OpenFile(AFileName, true);
            this.ClearItem();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Data.DataRow rd = dt.Rows[i];
                TSEQItem si = new TSEQItem();
                FList.Add(si);

                if (TDmDB.DBIsNull(rd, C_CSVCol_ISet) == false)
                {
                    si.SetI = Convert.ToDouble(rd[C_CSVCol_ISet]);
                }

                if (TDmDB.DBIsNull(rd, C_CSVCol_OnTime) == false)
                {
                    si.OnTime = Convert.ToDouble(rd[C_CSVCol_OnTime]);
                }

                if (TDmDB.DBIsNull(rd, C_CSVCol_OffTime) == false)
                {
                    si.OFFTime = Convert.ToDouble(rd[C_CSVCol_OffTime]);
                }

                if (TDmDB.DBIsNull(rd, C_CSVCol_LoopNum) == false)
                {
                    si.LoopNum = Convert.ToInt32(rd[C_CSVCol_LoopNum]);
                }
            }

            return 1;
        }

        public int SaveCSVFile(string AFileName)
        {
            // Writes the four values of each step in list order; the round count is not saved to
            // CSV.
            System.Data.DataTable dt = this.CreateCSVTable();
            for (int i = 0; i < FList.Count; i++)
            {
                TSEQItem si = FList[i];
                System.Data.DataRow rd = dt.NewRow();
                rd[C_CSVCol_ISet] = si.SetI;
                rd[C_CSVCol_OnTime] = si.OnTime;
                rd[C_CSVCol_OffTime] = si.OFFTime;
                rd[C_CSVCol_LoopNum] = si.LoopNum;
                dt.Rows.Add(rd);
            }

            TCSVFile.SaveFile(dt, AFileName, true);

            return 1;
        }

        #endregion
    }
}
