/*
 * Keeps per-device step sequences and moves them to and from XML files and CSV tables. TSEQFile
 * holds a TSEQScriptsList with one TSEQScripts per device, and each of those holds an ordered
 * TSEQItemList of steps (on/off flag, set current, on time) plus a run count. Loading and saving
 * walk the same tree: a Head node carrying the marker string, then an NChlList node whose ItemN
 * children each hold a device's NID, caption and steps. Each MgrXML reads when its flag is true
 * and writes when false, so both directions of a level share one attribute list. TSEQScripts can
 * also load and save a single sequence as its own XML file or as a three-column CSV.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ALSAVIA.UIHost.SEQ
{
    /// <summary>
    /// Owns the sequence list and the path last loaded or saved. The list object is created once
    /// and afterwards only emptied and refilled, so a reference taken from SEQList stays the same
    /// object across loads.
    /// </summary>
    internal class TSEQFile
    {
        public TSEQFile()
        {
            FSEQList = new TSEQScriptsList();
        }

        TSEQScriptsList FSEQList;
        /// <summary>
        /// Set only by a successful LoadFile or by SaveFile and null until then, in which case
        /// SaveFileDefault finds no file and does nothing.
        /// </summary>
        string FFileName;

        public void Clear()
        {
            FSEQList.Clear();
        }

        public TSEQScriptsList SEQList
        {
            get { return FSEQList; }
        }

        public string FileName
        {
            get { return FFileName; }
        }

        public bool IsChanged { get; set; }

        public void InitNewFile()
        {
            this.Clear();
        }

        /// <summary>
        /// Really loads the file, replacing the current list when the header matches; true only for
        /// the result 1.
        /// </summary>
        public bool CheckFile(string AFileName)
        {
            return this.LoadFile(AFileName) > 0;
        }

        /// <summary>
        /// Returns -1 when the file does not exist, -2 when Head is missing or its FileLB differs
        /// from the marker, and 1 after loading. On -1 or -2 neither the list nor FileName changes.
        /// </summary>
        public int LoadFile(string AFileName)
        {
            if (!System.IO.File.Exists(AFileName))
            {
                return -1;
            }

            FenveDor.TMyNativeXML XMLTool = new FenveDor.TMyNativeXML(false);
            XMLTool.LoadFile(AFileName);
            FenveDor.TMyXmlNode Root = XMLTool.Root;
            FenveDor.TMyXmlNode NodeHead = Root.FindNode("Head");
            if (NodeHead == null)
            {
                return -2;
            }
            if (NodeHead.ReadString("FileLB", "") != "ALSAVIA_SEQFile")
            {
                return -2;
            }

            this.LoadXMLData(Root);

            FFileName = AFileName;
            return 1;
        }

        /// <summary>
        /// A null or empty name writes nothing. Head and its marker go in before the list so that
        /// LoadFile's header check passes on the result.
        /// </summary>
        public void SaveFile(string AFileName)
        {
            if (string.IsNullOrEmpty(AFileName))
            {
                return;
            }

            FenveDor.TMyNativeXML XMLTool = new FenveDor.TMyNativeXML(true);
            FenveDor.TMyXmlNode Root = XMLTool.Root;
            FenveDor.TMyXmlNode NodeHead = Root.NodeNew("Head");
            NodeHead.WriteString("FileLB", "ALSAVIA_SEQFile");

            this.SaveXMLData(Root);
            XMLTool.SaveFile(AFileName);

            FFileName = AFileName;
        }

        /// <summary>
        /// Rewrites FileName only while that file still exists on disk; before any load or save, or
        /// after the file is deleted, it returns silently.
        /// </summary>
        public void SaveFileDefault()
        {
            if (!System.IO.File.Exists(FFileName))
            {
                return;
            }

            SaveFile(FFileName);
        }

        /// <summary>
        /// Without an NChlList node the current list is left as it was. XMCount says how many ItemN
        /// children to look for, and an absent index is skipped, so XMCount 3 with no Item1 gives
        /// two sequences.
        /// </summary>
        void LoadXMLData(FenveDor.TMyXmlNode ARoot)
        {
            FenveDor.TMyXmlNode NodeChlList = ARoot.FindNode("NChlList");
            if (NodeChlList != null)
            {
                FSEQList.Clear();
                int XMCount = NodeChlList.ReadAttributeInteger("XMCount", 0);
                for (int i = 0; i < XMCount; i++)
                {
                    FenveDor.TMyXmlNode NodeTemp = NodeChlList.FindNode(string.Format("Item{0}", i));
                    if (NodeTemp != null)
                    {
                        TSEQScripts SEQObj = new TSEQScripts();
                        string NID = NodeTemp.ReadAttributeString("NDevNID", "");
                        string Caption = NodeTemp.ReadAttributeString("NDevName", "");
                        SEQObj.PutDevID(NID, Caption);
                        // Fills run count and steps of the new sequence from the same node that
                        // holds its device attributes.
                        SEQObj.MgrXML(NodeTemp, true);

                        FSEQList.Add(SEQObj);
                    }
                }
            }
        }

        void SaveXMLData(FenveDor.TMyXmlNode ARoot)
        {
            FenveDor.TMyXmlNode NodeChlList = ARoot.NodeNew("NChlList");
            // XMCount is the list count and items are numbered from 0 without gaps, which is
            // exactly the range LoadXMLData searches.
            NodeChlList.WriteAttributeInteger("XMCount", FSEQList.Count);
            for (int i = 0; i < FSEQList.Count; i++)
            {
                FenveDor.TMyXmlNode NodeTemp = NodeChlList.NodeNew(string.Format("Item{0}", i));
                TSEQScripts SEQObj = FSEQList[i];
                // Each entry needs its DevID set before saving, since its NID and caption are read
                // here.
                NodeTemp.WriteAttributeString("NDevNID", SEQObj.DevID.NID);
                NodeTemp.WriteAttributeString("NDevName", SEQObj.DevID.GetCaption());
                SEQObj.MgrXML(NodeTemp, false);
            }
        }
    }

    //单项
    public class TSEQItem
    {
        const string C_ON = "ON";
        const string C_OFF = "OFF";

        public bool ON { get; set; }
        public double SetI { get; set; }
        public double OnTime { get; set; }

        /// <summary>
        /// A new step starts off, with both current and on time at 1.0.
        /// </summary>
        public TSEQItem()
        {
            SetI = 1.0;
            OnTime = 1.0;
        }

        public string ONToStr()
        {
            if (ON)
            {
                return C_ON;
            }
            return C_OFF;
        }

        /// <summary>
        /// Only the exact, case-sensitive text "ON" turns the step on; "on", empty or null all give
        /// false.
        /// </summary>
        public void ONFromStr(string AValue)
        {
            ON = (AValue == C_ON);
        }

        public void Copy(TSEQItem ASource)
        {
            this.ON = ASource.ON;
            this.SetI = ASource.SetI;
            this.OnTime = ASource.OnTime;
        }

        /// <summary>
        /// On read each attribute falls back to the current value when absent, so a fresh item
        /// keeps its 1.0 defaults. The current is stored under the name VSet.
        /// </summary>
        public void MgrXML(FenveDor.TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                this.ON = ANode.ReadAttributeBool("N_ON", this.ON);
                this.SetI = ANode.ReadAttributeFloat("VSet", this.SetI);
                this.OnTime = ANode.ReadAttributeFloat("OnTime", this.OnTime);
            }
            else
            {
                ANode.WriteAttributeBool("N_ON", this.ON);
                ANode.WriteAttributeFloat("VSet", this.SetI);
                ANode.WriteAttributeFloat("OnTime", this.OnTime);
            }
        }
    }
    public class TSEQItemList : List<TSEQItem>
    { }

    //参数设置
    internal class TSEQListConfig
    {
        /// <summary>
        /// RunCount starts at 1.
        /// </summary>
        public TSEQListConfig()
        {
            RunCount = 1;
        }

        public int RunCount { get; set; }

        /// <summary>
        /// Uses ReadInt/WriteInt under the name RunCount; TSEQScripts.MgrXML does not call this and
        /// keeps the count in its own SEQRunCount attribute.
        /// </summary>
        public void MgrXML(FenveDor.TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                this.RunCount = ANode.ReadInt("RunCount", this.RunCount);
            }
            else
            {
                ANode.WriteInt("RunCount", this.RunCount);
            }
        }
    }

    //执行序列
    internal class TSEQScripts
    {
        private TSEQItemList FList;
        private TSEQListConfig FConfig;
        /// <summary>
        /// Null until one of the PutDevID overloads runs.
        /// </summary>
        private FenveDor.TDevID FDevID;

        public TSEQScripts()
        {
            FList = new TSEQItemList();
            FConfig = new TSEQListConfig();
        }

        public void PutDevID(FenveDor.TDevID AValue)
        {
            FDevID = AValue;
        }

        public void PutDevID(string ANID, string ACaption)
        {
            // Builds the ID from its NID text and caption.
            FDevID = FenveDor.TDevID.MakeDevID(ANID, ACaption);
        }

        public FenveDor.TDevID DevID { get { return FDevID; } }
        public TSEQItemList Items { get { return FList; } }
        public bool Visible { get; set; }
        public TSEQListConfig Config { get { return FConfig; } }

        public void ClearItem()
        {
            FList.Clear();
        }

        /// <summary>
        /// Appends a default step at the end and returns it for the caller to fill in.
        /// </summary>
        public TSEQItem AddItem()
        {
            TSEQItem TempObj = new TSEQItem();
            FList.Add(TempObj);
            return TempObj;
        }

        /// <summary>
        /// Same marker TSEQFile writes. A file saved by TSEQFile passes LoadXMLFile's header check
        /// but has no Step node, so it returns 1 and leaves this sequence unchanged.
        /// </summary>
        public const string CSEQFile_StrFlag = "ALSAVIA_SEQFile";
        /// <summary>
        /// Returns -1 for a missing file and -2 for a missing or wrong header, the same codes
        /// TSEQFile.LoadFile uses.
        /// </summary>
        public int LoadXMLFile(string AFileName)
        {
            if (!System.IO.File.Exists(AFileName))
            {
                return -1;
            }

            FenveDor.TMyNativeXML XMLTool = new FenveDor.TMyNativeXML(false);
            XMLTool.LoadFile(AFileName);
            FenveDor.TMyXmlNode Root = XMLTool.Root;
            FenveDor.TMyXmlNode NodeHead = Root.FindNode("Head");
            if (NodeHead == null)
            {
                return -2;
            }
            if (NodeHead.ReadString("FileLB", "") != CSEQFile_StrFlag)
            {
                return -2;
            }

            NodeHead = Root.FindNode("Step");
            if (NodeHead != null)
            {
                this.MgrXML(NodeHead, true);
            }
            return 1;
        }

        /// <summary>
        /// Writes Head with the marker, then this sequence under Step, and returns 1.
        /// </summary>
        public int SaveXMLFile(string AFileName)
        {
            FenveDor.TMyNativeXML XMLTool = new FenveDor.TMyNativeXML(true);
            FenveDor.TMyXmlNode Root = XMLTool.Root;
            FenveDor.TMyXmlNode NodeHead = Root.NodeNew("Head");
            NodeHead.WriteString("FileLB", CSEQFile_StrFlag);

            NodeHead = Root.NodeNew("Step");
            this.MgrXML(NodeHead, false);

            XMLTool.SaveFile(AFileName);
            return 1;
        }

        /// <summary>
        /// Reading clears the steps first, takes the run count with the current one as fallback,
        /// then rebuilds the list from Item0 to Item(Count-1), skipping absent indices; writing
        /// numbers items from 0 without gaps.
        /// </summary>
        public void MgrXML(FenveDor.TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                this.ClearItem();
                this.Config.RunCount = ANode.ReadAttributeInteger("SEQRunCount", this.Config.RunCount);

                int Count = ANode.ReadAttributeInteger("Count", 0);
                for (int i = 0; i < Count; i++)
                {
                    FenveDor.TMyXmlNode NodeTemp = ANode.FindNode(string.Format("Item{0}", i));
                    if (NodeTemp != null)
                    {
                        TSEQItem TempObj = new TSEQItem();
                        this.FList.Add(TempObj);
                        TempObj.MgrXML(NodeTemp, true);
                    }
                }
            }
            else
            {
                ANode.WriteAttributeInteger("SEQRunCount", this.Config.RunCount);
                ANode.WriteAttributeInteger("Count", FList.Count);
                for (int i = 0; i < FList.Count; i++)
                {
                    FenveDor.TMyXmlNode NodeTemp = ANode.NodeNew(string.Format("Item{0}", i));
                    FList[i].MgrXML(NodeTemp, false);
                }
            }
        }

        #region 处理CSV
        //开关
        //工作电流
        //持续时间
        const string C_CSVCol_OnOff = "开关";
        const string C_CSVCol_ISet = "工作电流";
        const string C_CSVCol_OnTime = "持续时间";

        /// <summary>
        /// Column names and types match what SaveCSVFile fills: on/off text, then two doubles.
        /// </summary>
        private System.Data.DataTable CreateCSVTable()
        {
            System.Data.DataTable dt = new System.Data.DataTable()
            {
                Columns =
                {
                    {C_CSVCol_OnOff, typeof(string) },
                    {C_CSVCol_ISet, typeof(double) },
                    {C_CSVCol_OnTime, typeof(double) },
                }
            };

            return dt;
        }

        /// <summary>
        /// Each row becomes one step, read by column name. A cell that DBIsNull reports as null
        /// leaves that field at its default, so such a row gives an off step with 1.0 and 1.0. The
        /// old steps are cleared before the rows are read, and the result is always 1.
        /// </summary>
        public int LoadCSVFile(string AFileName)
        {
            System.Data.DataTable dt = FenveDor.TCSVFile.OpenFile(AFileName, true);

            this.ClearItem();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Data.DataRow drData = dt.Rows[i];
                TSEQItem TempObj = new TSEQItem();
                FList.Add(TempObj);

                if (!FenveDor.TDmDB.DBIsNull(drData, C_CSVCol_OnOff))
                {
                    TempObj.ONFromStr(Convert.ToString(drData[C_CSVCol_OnOff]));
                }
                if (!FenveDor.TDmDB.DBIsNull(drData, C_CSVCol_ISet))
                {
                    TempObj.SetI = Convert.ToDouble(drData[C_CSVCol_ISet]);
                }
                if (!FenveDor.TDmDB.DBIsNull(drData, C_CSVCol_OnTime))
                {
                    TempObj.OnTime = Convert.ToDouble(drData[C_CSVCol_OnTime]);
                }
            }
            return 1;
        }

        /// <summary>
        /// Writes one row per step in list order, with ON or OFF text in the first column, which
        /// LoadCSVFile turns back into the same flag.
        /// </summary>
        public int SaveCSVFile(string AFileName)
        {
            System.Data.DataTable dt = CreateCSVTable();
            for (int i = 0; i < FList.Count; i++)
            {
                TSEQItem TempObj = FList[i];
                System.Data.DataRow drData = dt.NewRow();
                drData[C_CSVCol_OnOff] = TempObj.ONToStr();
                drData[C_CSVCol_ISet] = TempObj.SetI;
                drData[C_CSVCol_OnTime] = TempObj.OnTime;
                dt.Rows.Add(drData);
            }

            FenveDor.TCSVFile.SaveFile(dt, AFileName, true);
            return 1;
        }

        #endregion 处理CSV
    }

    internal class TSEQScriptsList : List<TSEQScripts>
    { 
        /// <summary>
        /// Linear search returning the first sequence whose DevID.Compare accepts ADevID, or null
        /// when none does or the list is empty.
        /// </summary>
        public TSEQScripts FindItem(FenveDor.TDevID ADevID)
        {
            TSEQScripts TempItem = null;
            for (int i=0; i<this.Count; i++)
            {
                if (this[i].DevID.Compare(ADevID))
                {
                    TempItem = this[i];
                    break;
                }
            }
            return TempItem;
        }
    }

    public class EventSEQHandlerSelectedArgs
    {
        /// <summary>
        /// Carries the selection as a plain object, so the receiver has to cast it.
        /// </summary>
        public object Selected;
    }
}
