/*
 * Holds a SOC step table: a list of TSOCStepItem rows, each with Cap, SetV, SetR, SetA and SetA2,
 * plus a TSOCListConfig carrying FileBH and InitV. TSOCFile loads and saves both parts as XML
 * child nodes through the MgrXML methods, where one bool picks the direction. It also imports and
 * exports the rows as CSV with a fixed column order. The IsChanged flag moves only through
 * DoChanged and ClearChanged; adding, deleting or loading rows leaves it as it is.
 */
using CPub;
using FenveDor;
using FenveDor.DB;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using static N9000.G_AppGlobal;

namespace N9000.UIHost.NB101.SOC
{
    class TSOCStepItem
    {
        public double Cap
        {
            get;
            set;
        }

        /// <summary>
        /// 设定StepV （V）
        /// </summary>
        public double SetV
        {
            get;
            set;
        }

        /// <summary>
        /// 设定Step 内阻（）
        /// </summary>
        public double SetR
        {
            get;
            set;
        }

        /// <summary>
        /// 设定 Step 流入电流 (A）
        /// </summary>
        public double SetA
        {
            get;
            set;
        }

        /// <summary>
        /// 设定 Step 流出电流 (A）
        /// </summary>
        public double SetA2
        {
            get;
            set;
        }

        public string DTCap()
        {
            return Cap.ToString();
        }

        public string DTSetV()
        {
            return SetV.ToString();
        }

        public string DTSetR()
        {
            return SetR.ToString();
        }

        public string DTSetA()
        {
            return SetA.ToString();
        }

        public string DTSetA2()
        {
            return SetA2.ToString();
        }

        public void Assign(TSOCStepItem ASource)
        {
            Cap = ASource.Cap;
            SetV = ASource.SetV;
            SetA = ASource.SetA;
            SetA2 = ASource.SetA2;
            SetR = ASource.SetR;
        }

        /// <summary>
        /// On read, each attribute's default is the property's current value, so a missing
        /// attribute keeps what the item already held (0 for a new item). The XML attribute names
        /// (VSet, RSet, ASet, ASet2) differ from the property names and define the stored format.
        /// </summary>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                Cap = ANode.ReadAttributeFloat("Cap", Cap);
                SetV = ANode.ReadAttributeFloat("VSet", SetV);
                SetR = ANode.ReadAttributeFloat("RSet", SetR);
                SetA = ANode.ReadAttributeFloat("ASet", SetA);
                SetA2 = ANode.ReadAttributeFloat("ASet2", SetA2);
            }
            else
            {
                ANode.WriteAttributeFloat("Cap", Cap);
                ANode.WriteAttributeFloat("VSet", SetV);
                ANode.WriteAttributeFloat("RSet", SetR);
                ANode.WriteAttributeFloat("ASet", SetA);
                ANode.WriteAttributeFloat("ASet2", SetA2);
            }
        }
    }

    class TOSCSteptemList : List<TSOCStepItem>
    {
    }

    class TSOCListConfig
    {
        public TSOCListConfig()
        {
            // FileBH starts at 1 and InitV at 0 until they are assigned or read from XML.
            FileBH = 1;
        }

        public int FileBH
        {
            get;
            set;
        }

        public double InitV
        {
            get;
            set;
        }

        public void Assign(TSOCListConfig ASource)
        {
            FileBH = ASource.FileBH;
            InitV = ASource.InitV;
        }

        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                // As in the step item, a missing attribute keeps the current value instead of
                // resetting it.
                FileBH = ANode.ReadAttributeInteger("FileBH", FileBH);
                InitV = ANode.ReadAttributeFloat("InitV", InitV);
            }
            else
            {
                ANode.WriteAttributeInteger("FileBH", FileBH);
                ANode.WriteAttributeFloat("InitV", InitV);
            }
        }
    }

    class TSOCFile
    {
        private bool FIsChanged;
        private TSOCListConfig FConfig;
        private TOSCSteptemList FList;

        /// <summary>
        /// CSV columns are matched by position, not by header: Cap, SetV, SetA, SetA2, SetR. This
        /// order is not the same as the XML attribute order, where R comes before the currents.
        /// </summary>
        private const int C_CSVCol_Cap_n = 0;
        private const int C_CSVCol_SetV_n = 1;
        private const int C_CSVCol_SetA_n = 2;
        private const int C_CSVCol_SetA2_n = 3;
        private const int C_CSVCol_SetR_n = 4;


        public TSOCFile()
        {
            FList = new TOSCSteptemList();
            FConfig = new TSOCListConfig();
        }

        public void MgrXMLNode(TMyXmlNode ANode, bool ARead)
        {
            TMyXmlNode lvNode, lvSubNode;

            if (ARead)
            {
                // Reading replaces the rows: they are cleared before the NSEQList node is looked
                // up, so a missing node leaves an empty list.
                ClearItems();

                lvNode = ANode.FindNode("NSEQList");
                if (lvNode != null)
                {
                    int lvCount = lvNode.ReadAttributeInteger("XMCount", 0);
                    // XMCount gives how many nodes named Item0 to Item{n-1} to look for. Any that
                    // are missing are skipped, so the list can end up shorter than XMCount.
                    for (int i = 0; i < lvCount; i++)
                    {
                        lvSubNode = lvNode.FindNode(string.Format("Item{0}", i));
                        if (lvSubNode != null)
                        {
                            TSOCStepItem lvItem = new TSOCStepItem();
                            lvItem.MgrXML(lvSubNode, true);
                            FList.Add(lvItem);
                        }
                    }
                }

                // If NConfig is absent, FConfig keeps its earlier values instead of being reset.
                lvNode = ANode.FindNode("NConfig");
                if (lvNode != null)
                {
                    FConfig.MgrXML(lvNode, true);
                }
            }
            else
            {
                // Writing adds new child nodes under ANode and stores XMCount as the row count,
                // matching the Item{i} names that the read path expects.
                lvNode = ANode.NodeNew("NSEQList");
                lvNode.WriteAttributeInteger("XMCount", FList.Count);
                for (int i = 0; i < FList.Count; i++)
                {
                    lvSubNode = lvNode.NodeNew(string.Format("Item{0}", i));
                    FList[i].MgrXML(lvSubNode, false);
                }

                lvNode = ANode.NodeNew("NConfig");
                FConfig.MgrXML(lvNode, false);
            }
        }

        public void DoChanged()
        {
            FIsChanged = true;
        }

        public void ClearChanged()
        {
            FIsChanged = false;
        }

        /// <summary>
        /// 移除所有Item
        /// </summary>
        public void ClearItems()
        {
            FList.Clear();
        }

        /// <summary>
        /// An index outside 0..Count-1 is ignored, with no exception and no change.
        /// </summary>
        public void DeleteItem(int AIndex)
        {
            // 参数检查
            if (AIndex < 0)
            {
                return;
            }

            if (AIndex >= FList.Count)
            {
                return;
            }

            FList.RemoveAt(AIndex);
        }

        public void DeleteItem2(TSOCStepItem AItem)
        {
            FList.Remove(AItem);
        }

        /// <summary>
        /// 增加Item
        /// </summary>
        /// <param name="AIndex"></param>
        public TSOCStepItem AddItem(int AIndex = -1)
        {
            // A negative index appends the new row. Otherwise List.Insert places it at that index,
            // where Count also appends and anything above Count throws
            // ArgumentOutOfRangeException. The new, all-zero row is returned so the caller can
            // fill it.
            TSOCStepItem lvRet = new TSOCStepItem();

            // 判断
            if (AIndex < 0)
            {
                FList.Add(lvRet);
            }
            else
            {
                FList.Insert(AIndex, lvRet);
            }
            // 返回
            return lvRet;
        }

        public void AddItem(TSOCStepItem AItem)
        {
            FList.Add(AItem);
        }

        public bool IsChanged
        {
            get
            {
                return FIsChanged;
            }
        }

        public TOSCSteptemList Steps
        {
            get
            {
                return FList;
            }
        }

        public TSOCListConfig Config
        {
            get
            {
                return FConfig;
            }
        }

        public bool LoadCSVFile(string AFileName, ref string AErr)
        {
            bool lvRet = false;
            if (!File.Exists(AFileName))
            {
                // A missing file returns false without setting AErr.
                return lvRet;
            }

            try
            {
                DataTable lvTable = TCSVFile.OpenFile(AFileName, true);
                #region 创建数据表
                // The existing rows are cleared before parsing. If an exception occurs partway,
                // the list keeps only the rows added before the failure.
                FList.Clear();
                for (int i = 0; i < lvTable.Rows.Count; i++)
                {
                    // At most 200 rows are imported. With a 250-row file, rows 0 to 199 are kept,
                    // the rest are ignored, and the method still returns true.
                    if (FList.Count >= 200)
                    {
                        break;
                    }
                    DataRow lvRow = lvTable.Rows[i];
                    TField lvField = new TField(lvTable.Rows[i]);
                    // 取得数据
                    TSOCStepItem lvItem = new TSOCStepItem();
                    lvItem.Cap = lvField.DBAsFloat(C_CSVCol_Cap_n);
                    lvItem.SetV = lvField.DBAsFloat(C_CSVCol_SetV_n);
                    lvItem.SetA = lvField.DBAsFloat(C_CSVCol_SetA_n);
                    lvItem.SetA2 = lvField.DBAsFloat(C_CSVCol_SetA2_n);
                    lvItem.SetR = lvField.DBAsFloat(C_CSVCol_SetR_n);

                    FList.Add(lvItem);
                }
                #endregion

                lvRet = true;
            }
            catch (Exception ex)
            {
                // Any exception from opening or reading is returned as its message, with a false
                // result.
                AErr = ex.Message;
            }

            return lvRet;
        }

        public void SaveCSVFile(string AFileName)
        {
            DataTable lvData = new DataTable("CSVList");
            // The headers come from language resources, but LoadCSVFile reads columns by index, so
            // a file saved under one language still loads under another.
            lvData.Columns.Add(LangMRs.CSV_Capa, typeof(double));
            lvData.Columns.Add(LangMRs.CSV_Volt, typeof(double));
            lvData.Columns.Add(LangMRs.CSV_InA, typeof(double));
            lvData.Columns.Add(LangMRs.CSV_OutA, typeof(double));
            lvData.Columns.Add(LangMRs.CSV_R, typeof(double));

            for (int i = 0; i < FList.Count; i++)
            {
                TSOCStepItem lvItem = FList[i];
                DataRow lvRow = lvData.NewRow();
                lvRow[C_CSVCol_Cap_n] = lvItem.Cap;
                lvRow[C_CSVCol_SetV_n] = lvItem.SetV;
                lvRow[C_CSVCol_SetA_n] = lvItem.SetA;
                lvRow[C_CSVCol_SetA2_n] = lvItem.SetA2;
                lvRow[C_CSVCol_SetR_n] = lvItem.SetR;

                lvData.Rows.Add(lvRow);
            }

            TCSVFile.SaveFile(lvData, AFileName, true);
        }
    }

    class TSOCFileList : List<TSOCFile>
    {
    }
}
