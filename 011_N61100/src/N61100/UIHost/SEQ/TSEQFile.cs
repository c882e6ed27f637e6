/*
 * Holds up to ten numbered sequence programs and saves them to XML, and also moves one program to
 * and from CSV. TSEQMgr builds ten TSEQFile objects numbered 1 to 10. Each TSEQFile owns an
 * ordered list of step items and a TSEQListConfig. On save, TSEQMgr writes a Head node with a
 * fixed marker and then an NData node with one F{i} child per file, and each file nests
 * NSEQList/Item{i} and NConfig under its child. On load, the marker is checked first, and then
 * F{i} children are matched to files by position only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveDor;
using FenveDor.DB;

namespace N61100.UIHost.SEQ
{
    class TSEQListConfig
    {
        public TSEQListConfig()
        {
            // A config that is never read from XML, or read from XML without this attribute, keeps
            // 1 here.
            RunCount = 1;
        }
        public int RunCount { get; set; }
        /// <summary>
        /// 链接子程序文件编号
        /// </summary>
        public int LinkFileBH { get; set; }
        public void Assign(TSEQListConfig ASource)
        {
            this.RunCount = ASource.RunCount;
            this.LinkFileBH = ASource.LinkFileBH;
        }
        /// <summary>
        /// ARead picks the direction, and both directions use the same attribute names so a saved
        /// config reads back unchanged.
        /// </summary>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                // The current value is passed as the fallback, so a missing attribute leaves
                // RunCount at its default of 1 and LinkFileBH at 0.
                this.RunCount = ANode.ReadAttributeInteger("RunCount", this.RunCount);
                this.LinkFileBH = ANode.ReadAttributeInteger("LinkFileBH", this.LinkFileBH);
            }
            else
            {
                ANode.WriteAttributeInteger("RunCount", this.RunCount);
                ANode.WriteAttributeInteger("LinkFileBH", this.LinkFileBH);
            }
        }
    }
    /// <summary>
    /// SEQ文件配置
    /// </summary>
    class TSEQFile
    {
        /// <summary>
        /// Only DoChanged and ClearChanged touch this flag. Adding, deleting and loading items do
        /// not set it, so callers must mark changes themselves.
        /// </summary>
        private bool FIsChanged;

        public TSEQFile()
        {
            FList = new TSEQStepItemList();
            FConfig = new TSEQListConfig();
        }
        /// <summary>
        /// Reading replaces the step list, because ClearItems runs first. The config is not reset,
        /// so attributes missing from NConfig keep their earlier values.
        /// </summary>
        public void MgrXMLNode(TMyXmlNode ANode, bool ARead)
        {
            TMyXmlNode NODE_1, NODE_2;
            if (ARead)
            {
                this.ClearItems();
                NODE_1 = ANode.FindNode("NSEQList");
                if (NODE_1 != null)
                {
                    int XMCount = NODE_1.ReadAttributeInteger("XMCount", 0);
                    // XMCount bounds the loop, and absent Item{i} nodes are skipped. For example,
                    // XMCount 3 with Item1 missing loads two items, and Item2 moves to index 1.
                    for (int i = 0; i < XMCount; i++)
                    {
                        NODE_2 = NODE_1.FindNode(String.Format("Item{0}", i));
                        if (NODE_2 != null)
                        {
                            TSEQStepItem A = new TSEQStepItem();
                            A.MgrXML(NODE_2, true);
                            FList.Add(A);
                        }
                    }
                }

                NODE_1 = ANode.FindNode("NConfig");
                if (NODE_1 != null) FConfig.MgrXML(NODE_1, true);
            }
            else
            {
                // Item children are numbered by list position. Reading uses that same order to
                // rebuild the list.
                NODE_1 = ANode.NodeNew("NSEQList");
                NODE_1.WriteAttributeInteger("XMCount", FList.Count);
                for (int i = 0; i < FList.Count; i++)
                {
                    NODE_2 = NODE_1.NodeNew(String.Format("Item{0}", i));
                    FList[i].MgrXML(NODE_2, false);
                }

                NODE_1 = ANode.NodeNew("NConfig");
                FConfig.MgrXML(NODE_1, false);
            }
        }
        public void DoChanged() { FIsChanged = true; }
        public void ClearChanged() { FIsChanged = false; }
        public void ClearItems()
        {
            FList.Clear();
        }
        public void DeleteItem(int AIndex)
        {
            // An index outside 0..Count-1 does nothing, with no error.
            if (AIndex < 0) return;
            if (AIndex >= FList.Count) return;
            FList.RemoveAt(AIndex);
        }
        public void DeleteItem2(TSEQStepItem AItem)
        {
            // Removes the first entry that matches AItem. If AItem is not in the list, nothing
            // changes.
            FList.Remove(AItem);
        }
        /// <summary>
        /// A negative index appends the item. Any other index goes through List.Insert, which
        /// throws ArgumentOutOfRangeException when the index is above Count. The new blank item is
        /// returned so the caller can fill it in.
        /// </summary>
        public TSEQStepItem AddItem(int AIndex = -1)
        {
            TSEQStepItem A = new TSEQStepItem();
            if (AIndex < 0)
                FList.Add(A);
            else
                FList.Insert(AIndex, A);
            return A;
        }
        public void AddItem(TSEQStepItem AItem)
        {
            FList.Add(AItem);
        }

        public bool IsChanged { get => FIsChanged; }
        public int BH { get; set; }
        private TSEQStepItemList FList;
        public TSEQStepItemList Steps { get => FList; }
        private TSEQListConfig FConfig;
        public TSEQListConfig Config { get => FConfig; }

        #region CSV
        /// <summary>
        /// Load and save both use these column positions, so a saved CSV reads back into the same
        /// fields.
        /// </summary>
        private const int C_CSVCol_ModeFun_n = 0;
        private const int C_CSVCol_SetValue_n = 1;
        private const int C_CSVCol_Rate1_n = 2;
        private const int C_CSVCol_Rate2_n = 3;
        private const int C_CSVCol_OnTime_n = 4;
        private const int C_CSVCol_ChkLB_n = 5;
        private const int C_CSVCol_ChkValueMin_n = 6;
        private const int C_CSVCol_ChkValueMax_n = 7;

        public void LoadCSVFile(string AFileName)
        {
            // The list is cleared before the existence check, so a missing file leaves the program
            // empty.
            FList.Clear();
            if (!System.IO.File.Exists(AFileName)) return;
            System.Data.DataTable DT = TCSVFile.OpenFile(AFileName, true);
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // The check runs before each add, so loading stops only once Count exceeds 200. At
                // Count 200 one more row is added, which gives at most 201 steps.
                if (FList.Count > 200) break;
                System.Data.DataRow DR = DT.Rows[i];
                TField DRF = new TField(DR);
                TSEQStepItem SEQItem = new TSEQStepItem();
                // The integer is cast to the enum with no range check.
                SEQItem.ModeFunc =  (TSEQ_MF)( DRF.DBAsInteger(C_CSVCol_ModeFun_n));
                SEQItem.SetValue = DRF.DBAsFloat(C_CSVCol_SetValue_n);
                SEQItem.Rate1 = DRF.DBAsFloat(C_CSVCol_Rate1_n);
                SEQItem.Rate2 = DRF.DBAsFloat(C_CSVCol_Rate2_n);
                
                var SDAT = DRF.DBAsFloat(C_CSVCol_OnTime_n);
                // On-time is stored in the CSV as plain seconds, and PutSecond converts it into
                // the time object.
                SEQItem.OnTimeObj.PutSecond(SDAT);

                SEQItem.ChkLB = (TSEQ_CheckLB)DRF.DBAsInteger(C_CSVCol_ChkLB_n);
                SEQItem.ChkMin = DRF.DBAsFloat(C_CSVCol_ChkValueMin_n);
                SEQItem.ChkMax = DRF.DBAsFloat(C_CSVCol_ChkValueMax_n);

                FList.Add(SEQItem);
            }
        }
        /// <summary>
        /// Headers come from localized resource strings. Values are placed by the same column
        /// constants that loading uses.
        /// </summary>
        public void SaveCSVFile(string AFileName)
        {
            System.Data.DataTable DT = new System.Data.DataTable("CSVList");
            DT.Columns.Add(LangMRs.FrameSEQStepEditor_Col_ModeFunc, typeof(System.Int32));
            DT.Columns.Add(LangMRs.FrameSEQStepEditor_Col_SetValue, typeof(System.Double));
            DT.Columns.Add(LangMRs.FrameSEQStepEditor_Col_SlopeH, typeof(System.Double));
            DT.Columns.Add(LangMRs.FrameSEQStepEditor_Col_SlopeL, typeof(System.Double));
            DT.Columns.Add(LangMRs.FrameSEQStepEditor_Col_OnTime, typeof(System.Double));
            DT.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CheckLB, typeof(int));
            DT.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CheckMin, typeof(System.Double));
            DT.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CheckMax, typeof(System.Double));

            for (int i = 0; i < FList.Count; i++)
            {
                TSEQStepItem ITEM = FList[i];
                System.Data.DataRow DR = DT.NewRow();
                DR[C_CSVCol_ModeFun_n] = ITEM.GetModeFuncToInt();
                DR[C_CSVCol_SetValue_n] = ITEM.SetValue;
                DR[C_CSVCol_Rate1_n] = ITEM.Rate1;
                DR[C_CSVCol_Rate2_n] = ITEM.Rate2;
                // GetSecond is the counterpart of PutSecond in LoadCSVFile.
                DR[C_CSVCol_OnTime_n] = ITEM.OnTimeObj.GetSecond();
                DR[C_CSVCol_ChkLB_n] = ITEM.GetChkLBInt();
                DR[C_CSVCol_ChkValueMin_n] = ITEM.ChkMin;
                DR[C_CSVCol_ChkValueMax_n] = ITEM.ChkMax;
                DT.Rows.Add(DR);
            }
            TCSVFile.SaveFile(DT, AFileName, true);
        }
        #endregion
    }

    /// <summary>
    /// SEQ 文件列表
    /// </summary>
    class TSEQFileList : List<TSEQFile>
    {
    }

    class TSEQMgr
    {
        /// <summary>
        /// Every manager starts with ten empty programs, numbered 1 to 10, before any file is
        /// loaded.
        /// </summary>
        public TSEQMgr()
        {
            FList = new TSEQFileList();
            this.FChlList = new Host.TChlPageList();
            CreateList();
        }
        /// <summary>
        /// Only the channel page list is cleared. The programs stay as they are.
        /// </summary>
        public void Free()
        {
            this.FChlList.Clear();
        }
        /// <summary>
        /// Written into Head/FileLB on save. LoadFormXMLFile rejects any file whose marker differs.
        /// </summary>
        private const string CSEQFile_StrFlag = "N61100_Std_SEQFile";
        private string GetChlFileName(string ADevName)
        {
            // "SEQFile" is appended before the separator check, so the path never ends in a
            // backslash here and one is always added. For example, device "X" gives <app
            // path>SEQFile\Chl_X.xml.
            string SPath = PublicSys.afxGetAppPath() + "SEQFile";
            if (!System.IO.Directory.Exists(SPath)) System.IO.Directory.CreateDirectory(SPath);
            if (SPath[SPath.Length - 1] != '\\') SPath = SPath + "\\";
            SPath = SPath + String.Format("Chl_{0}.xml", ADevName);
            return SPath;
        }
        private void CreateList()
        {
            // BH runs from 1 to 10, so it is always the list index plus one.
            for (int i = 0; i < 10; i++)
            {
                TSEQFile A = new TSEQFile();
                A.BH = i + 1;
                FList.Add(A);
            }
        }
        private TSEQFileList FList;
        private Host.TChlPageList FChlList;
        public TSEQFileList List { get => FList; }
        public Host.TChlPageList ChlList { get => this.FChlList; }
        /// <summary>
        /// Returns the first entry of ChlList.
        /// </summary>
        public Host.TChlPage ChlDefault { get => this.FChlList[0]; }

        /// <summary>
        /// Returns -1 when the file does not exist, -2 when Head is missing or its marker differs,
        /// and 1 otherwise. Programs with no matching F{i} child keep their current steps. F{i}
        /// children past the tenth are ignored.
        /// </summary>
        public int LoadFormXMLFile(string AFileName)
        {
            if (!System.IO.File.Exists(AFileName))
            {
                return -1;
            }
            TMyNativeXML AXML = new TMyNativeXML(false);
            AXML.LoadFile(AFileName);
            TMyXmlNode ROOT = AXML.Root;
            TMyXmlNode NODE_1;
            NODE_1 = ROOT.FindNode("Head");
            if (NODE_1 == null) return -2;
            if (NODE_1.ReadString("FileLB", "") != CSEQFile_StrFlag)
            {
                return -2;
            }
            NODE_1 = ROOT.FindNode("NData");
            if (NODE_1 != null)
            {
                for (int i = 0; i < FList.Count; i++)
                {
                    TMyXmlNode F = NODE_1.FindNode(String.Format("F{0}", i));
                    if (F != null)
                    {
                        // MgrXMLNode clears this program's steps before reading, so the file
                        // replaces them rather than adding to them.
                        FList[i].MgrXMLNode(F, true);
                    }
                }
            }
            return 1;
        }
        /// <summary>
        /// Returns -1 for a null or empty name and 1 after saving.
        /// </summary>
        public int SaveToXMLFile(string AFileName)
        {
            if (String.IsNullOrEmpty(AFileName)) return -1;
            TMyNativeXML AXML = new TMyNativeXML(true);
            TMyXmlNode ROOT = AXML.Root;
            TMyXmlNode NODE_1, NODE_2;
            NODE_1 = ROOT.NodeNew("Head");
            NODE_1.WriteString("FileLB", CSEQFile_StrFlag);
            // NFileList records each program's BH, but LoadFormXMLFile does not read it back.
            // Programs are restored by position from NData.
            NODE_1 = ROOT.NodeNew("NFileList");
            NODE_1.WriteAttributeInteger("ItemCount", FList.Count);
            for (int i = 0; i < FList.Count; i++)
            {
                TMyXmlNode F = NODE_1.NodeNew(String.Format("NFile{0}", i));
                F.WriteAttributeInteger("NBH", FList[i].BH);
            }

            NODE_1 = ROOT.NodeNew("NData");
            NODE_1.WriteAttributeInteger("ItemCount", FList.Count);
            for (int i = 0; i < FList.Count; i++)
            {
                NODE_2 = NODE_1.NodeNew(String.Format("F{0}", i));
                FList[i].MgrXMLNode(NODE_2, false);
            }
            AXML.SaveFile(AFileName);
            return 1;
        }
        public void LoadFormChl(string ADevName)
        {
            // The return code is discarded, so a missing or unmarked channel file silently leaves
            // the programs as they were.
            this.LoadFormXMLFile(GetChlFileName(ADevName));
        }
        public void SaveToChl(string ADevName)
        {
            this.SaveToXMLFile(GetChlFileName(ADevName));
        }
    }
}
