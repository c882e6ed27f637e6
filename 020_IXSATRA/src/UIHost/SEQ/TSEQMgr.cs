/*
 * Keeps step sequences in memory and moves them to and from XML and CSV files. TSEQMgr owns a list
 * of TSEQFile objects, and each TSEQFile holds its TSEQStepItem steps and one TSEQListConfig.
 * Saving walks down that tree: the manager writes a Head marker and an NData node with F0..Fn,
 * each file writes NSEQList and NConfig, and each step writes six attributes. Every MgrXML method
 * serves both directions, chosen by its ARead flag, so the read and write paths always use the
 * same node and attribute names. The CSV form carries only four of the six step values.
 */
using System;
using System.Data;
using System.IO;
using FenveDor;
using FenveDor.DB;

namespace IXSATRA.UIHost.SEQ
{
    /// <summary>
    /// SEQ步骤元素类: set values, on time and the current check bounds of one step.
    /// </summary>
    class TSEQStepItem
    {
        /// <summary>
        /// These values are stored in XML as VSet, ISet and RSet, and in CSV as columns 0, 1 and 2.
        /// </summary>
        public double SetV { get; set; }
        public double SetA { get; set; }
        public double SetR { get; set; }
        /// <summary>
        /// 停留时间 (s)
        /// </summary>
        public double OnTime { get; set; }
        /// <summary>
        /// Current check bounds; THostChl.PutSEQCheckPDConfig applies them while the step runs.
        /// </summary>
        public double PDMin { get; set; }
        public double PDMax { get; set; }

        /// <summary>
        /// The DT methods use the default ToString, so the text follows the current culture: 12.5
        /// prints as "12.5", or as "12,5" under a comma-decimal culture.
        /// </summary>
        public string DTSetV()
        {
            return SetV.ToString();
        }
        public string DTSetA()
        {
            return SetA.ToString();
        }
        public string DTSetR()
        {
            return SetR.ToString();
        }
        public string DTOnTime()
        {
            return OnTime.ToString();
        }
        /// <summary>
        /// Joins both bounds with a tilde; for example, PDMin 0.5 and PDMax 2 give "0.5~2".
        /// </summary>
        public string DTPDValue()
        {
            return PDMin.ToString() + "~" + PDMax.ToString();
        }

        /// <summary>
        /// Copies all six values. ASource must not be null.
        /// </summary>
        public void Assign(TSEQStepItem ASource)
        {
            this.SetV = ASource.SetV;
            this.SetA = ASource.SetA;
            this.SetR = ASource.SetR;
            this.OnTime = ASource.OnTime;
            this.PDMin = ASource.PDMin;
            this.PDMax = ASource.PDMax;
        }

        /// <summary>
        /// On read, each current value is passed as the second argument of the reader, so a missing
        /// attribute leaves that field as it was. Renaming an attribute would stop existing files
        /// from loading that value.
        /// </summary>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                SetV = ANode.ReadAttributeFloat("VSet", SetV);
                SetA = ANode.ReadAttributeFloat("ISet", SetA);
                SetR = ANode.ReadAttributeFloat("RSet", SetR);
                OnTime = ANode.ReadAttributeFloat("OnTime", OnTime);
                PDMin = ANode.ReadAttributeFloat("PDMin", PDMin);
                PDMax = ANode.ReadAttributeFloat("PDMax", PDMax);
            }
            else
            {
                ANode.WriteAttributeFloat("VSet", SetV);
                ANode.WriteAttributeFloat("ISet", SetA);
                ANode.WriteAttributeFloat("RSet", SetR);
                ANode.WriteAttributeFloat("OnTime", OnTime);
                ANode.WriteAttributeFloat("PDMin", PDMin);
                ANode.WriteAttributeFloat("PDMax", PDMax);
            }
        }
    }

    class TSEQStepItemList : System.Collections.Generic.List<TSEQStepItem>
    {
    }

    /// <summary>
    /// Settings shared by all steps of a file.
    /// </summary>
    class TSEQListConfig
    {
        /// <summary>
        /// 循环次数
        /// </summary>
        public int RunCount { get; set; }

        /// <summary>
        /// Follows the same read and write pattern as the step items, under the single attribute
        /// RunCount.
        /// </summary>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                RunCount = ANode.ReadAttributeInteger("RunCount", RunCount);
            }
            else
            {
                ANode.WriteAttributeInteger("RunCount", RunCount);
            }
        }
    }

    /// <summary>
    /// SEQ文件的数据类: the steps and their CSV and XML forms.
    /// </summary>
    class TSEQFile
    {
        private TSEQListConfig FConfig;
        private TSEQStepItemList FList;
        private bool FIsChanged;

        /// <summary>
        /// BH starts at 1 here. TSEQMgr.LoadFormXMLFile sets it to the file's 1-based position.
        /// </summary>
        public TSEQFile()
        {
            FList = new TSEQStepItemList();
            FConfig = new TSEQListConfig();
            BH = 1;
        }

        public int BH { get; set; }

        public TSEQStepItemList Steps
        {
            get { return FList; }
        }

        public TSEQListConfig Config
        {
            get { return FConfig; }
        }

        public void DoChanged()
        {
            FIsChanged = true;
        }

        public bool IsChanged
        {
            get { return FIsChanged; }
        }

        /// <summary>
        /// Removes only the steps; the config keeps its RunCount.
        /// </summary>
        public void ClearItems()
        {
            FList.Clear();
        }

        /// <summary>
        /// Removes the first entry that equals AItem. If AItem is not in the list, nothing changes.
        /// </summary>
        public void DeleteItem2(TSEQStepItem AItem)
        {
            FList.Remove(AItem);
        }

        /// <summary>
        /// A negative index appends; any other index inserts before that position.
        /// </summary>
        public TSEQStepItem AddItem(int AIndex = -1)
        {
            TSEQStepItem AItem = new TSEQStepItem();
            if (AIndex < 0)
            {
                FList.Add(AItem);
            }
            else
            {
                FList.Insert(AIndex, AItem);
            }
            return AItem;
        }

        /// <summary>
        /// Adds the given instance itself, so later edits to AItem are seen through Steps.
        /// </summary>
        public void AddItem(TSEQStepItem AItem)
        {
            FList.Add(AItem);
        }

        /// <summary>
        /// Same layout as TSOCFile.MgrXMLNode: NSEQList with XMCount and Item0..ItemN, then
        /// NConfig.
        /// </summary>
        public void MgrXMLNode(TMyXmlNode ANode, bool ARead)
        {
            TMyXmlNode VNode;
            if (ARead)
            {
                // The steps are cleared first, so a node without NSEQList loads as zero steps.
                // Without NConfig, the earlier RunCount stays.
                ClearItems();
                VNode = ANode.FindNode("NSEQList");
                if (VNode != null)
                {
                    // XMCount bounds the loop and missing ItemN nodes are skipped, so the list
                    // closes up. For example, XMCount 3 with Item1 absent gives two steps, taken
                    // from Item0 and Item2.
                    int VCount = VNode.ReadAttributeInteger("XMCount", 0);
                    for (int i = 0; i < VCount; i++)
                    {
                        TMyXmlNode VNodeItem = VNode.FindNode(string.Format("Item{0}", i));
                        if (VNodeItem != null)
                        {
                            TSEQStepItem VItem = new TSEQStepItem();
                            VItem.MgrXML(VNodeItem, true);
                            FList.Add(VItem);
                        }
                    }
                }
                VNode = ANode.FindNode("NConfig");
                if (VNode != null)
                {
                    FConfig.MgrXML(VNode, true);
                }
            }
            else
            {
                // Items are named by list position, so reading them back restores the same order.
                VNode = ANode.NodeNew("NSEQList");
                VNode.WriteAttributeInteger("XMCount", FList.Count);
                for (int i = 0; i < FList.Count; i++)
                {
                    FList[i].MgrXML(VNode.NodeNew(string.Format("Item{0}", i)), false);
                }
                FConfig.MgrXML(ANode.NodeNew("NConfig"), false);
            }
        }

        /// <summary>
        /// Columns by position: voltage, current, resistance, on time. At most 200 rows are taken.
        /// </summary>
        public bool LoadCSVFile(string AFileName, ref string AErr)
        {
            // A missing file returns false and leaves AErr untouched; AErr is set only when an
            // exception is caught.
            bool Result = false;
            if (!File.Exists(AFileName))
            {
                return Result;
            }
            try
            {
                DataTable VTable = TCSVFile.OpenFile(AFileName, true);
                // The list is cleared only after OpenFile returns, so a file that cannot be opened
                // keeps the old steps. An exception during the row loop leaves only the rows added
                // so far.
                FList.Clear();
                for (int i = 0; i < VTable.Rows.Count; i++)
                {
                    // Rows past the 200th are dropped without notice. A 250-row file keeps its
                    // first 200 rows and still returns true.
                    if (FList.Count >= 200)
                    {
                        break;
                    }
                    // Columns are read by position, not by header. PDMin and PDMax stay 0 for
                    // steps loaded from CSV.
                    TField VField = new TField(VTable.Rows[i]);
                    TSEQStepItem VItem = new TSEQStepItem();
                    VItem.SetV = VField.DBAsFloat(0);
                    VItem.SetA = VField.DBAsFloat(1);
                    VItem.SetR = VField.DBAsFloat(2);
                    VItem.OnTime = VField.DBAsFloat(3);
                    FList.Add(VItem);
                }
                Result = true;
            }
            catch (Exception E)
            {
                AErr = E.Message;
            }
            return Result;
        }

        public void SaveCSVFile(string AFileName)
        {
            // The column order must match the positions LoadCSVFile reads. The PD bounds are not
            // written. Nothing is caught here, so file errors reach the caller.
            DataTable VTable = new DataTable("CSVList");
            VTable.Columns.Add(LangMRs.CSV_Volt, typeof(double));
            VTable.Columns.Add(LangMRs.CSV_OutA, typeof(double));
            VTable.Columns.Add(LangMRs.CSV_R, typeof(double));
            VTable.Columns.Add(LangMRs.CSV_StepTime, typeof(double));
            for (int i = 0; i < FList.Count; i++)
            {
                TSEQStepItem VItem = FList[i];
                DataRow VRow = VTable.NewRow();
                VRow[0] = VItem.SetV;
                VRow[1] = VItem.SetA;
                VRow[2] = VItem.SetR;
                VRow[3] = VItem.OnTime;
                VTable.Rows.Add(VRow);
            }
            TCSVFile.SaveFile(VTable, AFileName, true);
        }
    }

    class TSEQFileList : System.Collections.Generic.List<TSEQFile>
    {
    }

    /// <summary>
    /// SEQ管理类: one file per channel under SEQFile\Chl_SEQ_&lt;chl&gt;.xml, as TSOCMgr keeps the
    /// SOC table.
    /// </summary>
    class TSEQMgr
    {
        /// <summary>
        /// This marker is written to Head/FileLB on save, and LoadFormXMLFile rejects any file
        /// without it.
        /// </summary>
        private const string CSEQFile_StrFlag = "IXSATRA_SEQ_File";   //文件标记
        private TSEQFileList FList;

        public TSEQMgr()
        {
            FList = new TSEQFileList();
            // Index 0 exists before anything is loaded.
            FList.Add(new TSEQFile());
        }

        public TSEQFileList List
        {
            get { return FList; }
        }

        private string GetChlFileName(string ADevName)
        {
            // The folder is created even when the caller only reads. For example, an app path of
            // C:\App\ and ADevName 3 give C:\App\SEQFile\Chl_SEQ_3.xml.
            string VFolder = PublicSys.afxGetAppPath() + "SEQFile";
            if (!Directory.Exists(VFolder))
            {
                Directory.CreateDirectory(VFolder);
            }
            if (VFolder[VFolder.Length - 1] != '\\')
            {
                VFolder += "\\";
            }
            return VFolder + string.Format("Chl_SEQ_{0}.xml", ADevName);
        }

        /// <summary>
        /// -1: no file; -2: not a SEQ file; 1: loaded.
        /// </summary>
        public int LoadFormXMLFile(string AFileName)
        {
            // Both early returns happen before FList is touched, so the data already in memory
            // stays.
            if (!File.Exists(AFileName))
            {
                return -1;
            }
            TMyNativeXML VXML = new TMyNativeXML(false);
            VXML.LoadFile(AFileName);
            TMyXmlNode VRoot = VXML.Root;
            TMyXmlNode VNode = VRoot.FindNode("Head");
            if (VNode == null || VNode.ReadString("FileLB", "") != CSEQFile_StrFlag)
            {
                return -2;
            }
            VNode = VRoot.FindNode("NData");
            if (VNode != null)
            {
                // ItemCount defaults to the current count. Math.Max keeps at least one file, so
                // index 0 still exists: ItemCount 0 loads as one empty file with BH 1. A missing
                // Fi node gives an empty file at that position.
                int VCount = VNode.ReadAttributeInteger("ItemCount", FList.Count);
                FList.Clear();
                for (int i = 0; i < Math.Max(VCount, 1); i++)
                {
                    TSEQFile VFile = new TSEQFile();
                    VFile.BH = i + 1;
                    FList.Add(VFile);
                    TMyXmlNode VNodeF = VNode.FindNode(string.Format("F{0}", i));
                    if (VNodeF != null)
                    {
                        VFile.MgrXMLNode(VNodeF, true);
                    }
                }
            }
            return 1;
        }

        public int SaveToXMLFile(string AFileName)
        {
            // Only a null or empty name is rejected. Any other call returns 1, and errors from
            // SaveFile propagate.
            if (string.IsNullOrEmpty(AFileName))
            {
                return -1;
            }
            TMyNativeXML VXML = new TMyNativeXML(true);
            TMyXmlNode VRoot = VXML.Root;
            VRoot.NodeNew("Head").WriteString("FileLB", CSEQFile_StrFlag);
            TMyXmlNode VNode = VRoot.NodeNew("NData");
            VNode.WriteAttributeInteger("ItemCount", FList.Count);
            for (int i = 0; i < FList.Count; i++)
            {
                FList[i].MgrXMLNode(VNode.NodeNew(string.Format("F{0}", i)), false);
            }
            VXML.SaveFile(AFileName);
            return 1;
        }

        public void LoadFormChl(string ADevName)
        {
            // The result code is dropped, so a missing or foreign file leaves the current list
            // unchanged without any notice.
            this.LoadFormXMLFile(this.GetChlFileName(ADevName));
        }

        public void SaveToChl(string ADevName)
        {
            // Writes every file in List, not only index 0.
            this.SaveToXMLFile(this.GetChlFileName(ADevName));
        }
    }
}
