/*
 * Holds SOC step tables and stores them in files. TSOCStepItem is one row of capacity, set
 * voltage, set resistance and current limit. TSOCFile owns a list of these rows plus a
 * TSOCListConfig, and reads or writes them either as an XML subtree or as a four-column CSV table.
 * TSOCMgr keeps a list of TSOCFile objects and saves the whole list in one XML document, whose
 * Head node carries a marker string that is checked on load. Per-device files are named from a
 * device name under the application's SEQFile folder.
 */
using System;
using System.Collections.Generic;


using System.Windows.Forms;
using System.IO;
using CSTX;
using FenveDor;
using CPub;
using CPub.LangV2;
using FenveDor.DB;
using System.Data.OleDb;
using System.Data;


namespace IXSATRA.UIHost.SOC
{   
    /// <summary>
    /// SOC步骤元素类
    /// </summary>
    class TSOCStepItem
    {
        //容量 (单位: Ah)
        public double Cap { get; set; }

        /// <summary>
        /// VSet电压 自由设定电压
        /// </summary>
        public double SetV { get; set; }
        /// <summary>
        /// RSet电阻 自由设定电阻
        /// </summary>
        public double SetR { get; set; }
        /// <summary>
        /// LimitCurrent限流     
        /// </summary>
        public double LimitA { get; set; }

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
        public string DTLimitA()
        {
            return LimitA.ToString();
        }


        /// <summary>
        /// 对象赋值
        /// </summary>
        /// <param name="ASource">对象</param>
        public void Assign(TSOCStepItem ASource)
        {
            // Copies all four values from ASource, which must not be null.
            this.Cap = ASource.Cap;
            this.SetV = ASource.SetV;
            this.SetR = ASource.SetR;
            this.LimitA = ASource.LimitA;
        }

        /// <summary>
        /// 将出参数写到XML节点上
        /// </summary>
        /// <param name="ANode">节点</param>
        /// <param name="ARead">true为读,false为写</param>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            // On read, each attribute's current value is passed as the default, so a missing
            // attribute leaves the property unchanged instead of zeroing it. The XML names differ
            // from the property names: SetV is stored as VSet, SetR as RSet and LimitA as LimitI.
            if (ARead)
            {
                Cap = ANode.ReadAttributeFloat("Cap", Cap);
                SetV = ANode.ReadAttributeFloat("VSet", SetV);
                SetR = ANode.ReadAttributeFloat("RSet", SetR);
                LimitA = ANode.ReadAttributeFloat("LimitI", LimitA);
            }
            else
            {
                ANode.WriteAttributeFloat("Cap", Cap);
                ANode.WriteAttributeFloat("VSet", SetV);
                ANode.WriteAttributeFloat("RSet", SetR);
                ANode.WriteAttributeFloat("LimitI", LimitA);
            }
        }
    }

    /// <summary>
    /// SOC的步骤表，带函数
    /// </summary>
    class TSOCSteptemList : System.Collections.Generic.List<TSOCStepItem>
    {
        //需要继承自List自带函数add(), clear()等
    }

   class TSOCListConfig
    {
        /// <summary>
        /// A new config has InitAh and FileBH at 1 and InitV at 0. These are the values kept for
        /// any attribute that is missing when MgrXML reads.
        /// </summary>
        public TSOCListConfig()
        {
            InitAh = 1;
            FileBH = 1;
        }


        /// <summary>
        /// 文件编号，用于SOC工序的最后一个参数，若不需要，就是1；
        /// </summary>
        public int FileBH
        {
            get;
            set;
        }

        /// <summary>
        /// 初始充放电容量
        /// </summary>
        public double InitAh { get; set; }
        /// <summary>
        /// 初始电压设定，离线回放时使用
        /// </summary>
        public double InitV { get; set; }

        /// <summary>
        /// 复制对象数据
        /// </summary>
        /// <param name="ASource">对象</param>
        public void Assign(TSOCListConfig ASource)
        {
            this.FileBH = ASource.FileBH;
            this.InitAh = ASource.InitAh;
            this.InitV = ASource.InitV;
        }
        /// <summary>
        /// 将出参数写到XML节点上
        /// </summary>
        /// <param name="ANode">节点</param>
        /// <param name="ARead">true为读,false为写</param>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                // As with the step items, each attribute falls back to the value already held.
                FileBH = ANode.ReadAttributeInteger("FileBH", FileBH);
                InitAh = ANode.ReadAttributeFloat("InitAh", InitAh);
                InitV = ANode.ReadAttributeFloat("InitV", InitV);
            }
            else
            {
                ANode.WriteAttributeInteger("FileBH", FileBH);
                ANode.WriteAttributeFloat("InitAh", InitAh);
                ANode.WriteAttributeFloat("InitV", InitV);
            }
        }
    }
    /// <summary>
    /// SOC文件的数据类 ，在此类中实现了读取SOC的CSV文件，将数据TABLE置入1个SOC表格（TSocList表格）中；
    /// </summary>
    class TSOCFile
    {
        /// <summary>
        /// FList and FConfig are created once in the constructor and returned by reference through
        /// Steps and Config, so callers edit this object's data directly.
        /// </summary>
        private TSOCListConfig FConfig;
        private TSOCSteptemList FList;

        private const int C_CSVCol_Cap_n = 0;
        private const int C_CSVCol_SetV_n = 1;
        private const int C_CSVCol_SetR_n = 2;
        private const int C_CSVCol_LimitA_n = 3;

        public TSOCFile()
        {
            this.FList = new TSOCSteptemList();
            this.FConfig = new TSOCListConfig();
        }

        /// <summary>
        /// 对写入文件的参数操作
        /// </summary>
        /// <param name="ANode">参数节点</param>
        /// <param name="ARead">操作方式，True为读，False为保存文件</param>
        public void MgrXMLNode(TMyXmlNode ANode, bool ARead)
        {
            TMyXmlNode VNode;
            TMyXmlNode VNodeItem;
            string VName;
            int VCount;

            // Reading clears the steps first, then uses XMCount as the number of Item0, Item1, …
            // children to look for. A missing ItemN is skipped: with XMCount 3 and only Item0 and
            // Item2 present, the list ends with two steps. Without NSEQList the list stays empty,
            // and without NConfig the config keeps its current values.
            if (ARead)
            {
                ClearItems();
                VNode = ANode.FindNode("NSEQList");
                if (VNode != null)
                {
                    VCount = VNode.ReadAttributeInteger("XMCount", 0);
                    for (int i = 0; i < VCount; i++)
                    {
                        VName = string.Format("Item{0}", i);
                        VNodeItem = VNode.FindNode(VName);
                        if (VNodeItem != null)
                        {
                            TSOCStepItem VItem = new TSOCStepItem();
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
                // Writing numbers the children from Item0 and records their count in XMCount,
                // which is the layout the read branch expects.
                VNode = ANode.NodeNew("NSEQList");
                VNode.WriteAttributeInteger("XMCount", FList.Count);

                for (int i = 0; i < FList.Count; i++)
                {
                    VName = string.Format("Item{0}", i);
                    VNodeItem = VNode.NodeNew(VName);
                    FList[i].MgrXML(VNodeItem, false);
                }

                VNode = ANode.NodeNew("NConfig");
                FConfig.MgrXML(VNode, false);
            }
        }
        /// <summary>
        /// Only DoChanged and ClearChanged change this flag; nothing else in this class sets it, so
        /// callers must mark their own edits.
        /// </summary>
        private bool FIsChanged;

        public void DoChanged()
        {
            this.FIsChanged = true;
        }
        public void ClearChanged()
        {
            this.FIsChanged = false;
        }

        public bool IsChanged
        {
            get
            {
                return this.FIsChanged;
            }
        }
        public int BH { get; set; }

        /// <summary>
        /// 清除相关工序数据
        /// </summary>
        public void ClearItems()
        {
            FList.Clear();
        }
        /// <summary>
        /// Indexes outside 0..Count-1 are ignored instead of raising.
        /// </summary>
        public void DeleteItem(int AIndex)
        {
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
        /// A negative index appends. Any other index goes to List.Insert, which raises when the
        /// index is greater than Count. The new step starts with every value at 0.
        /// </summary>
        public TSOCStepItem AddItem(int AIndex = -1)
        {
            TSOCStepItem VItem = new TSOCStepItem();
            if (AIndex < 0)
            {
                FList.Add(VItem);
            }
            else
            {
                FList.Insert(AIndex, VItem);
            }

            return VItem;
        }
        /// <summary>
        /// Adds the given object itself, not a copy, so later changes to it show up in the list.
        /// </summary>
        public void AddItem(TSOCStepItem AItem)
        {
            FList.Add(AItem);
        }

        public TSOCSteptemList Steps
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



        /// <summary>
        /// 读取CSV文件，并插入应用变量的SOC表格list中；
        /// </summary>
        /// <param name="AFileName">CSV文件名</param>
        /// <param name="AErr">报错</param>
        /// <returns></returns>
        public bool LoadCSVFile(string AFileName, ref string AErr)
        {
            // A missing file returns false without touching AErr or the current steps. An
            // exception while reading or converting returns false with its message in AErr.
            bool Result = false;
            //确保有文件
            if (!File.Exists(AFileName))
            {
                return Result;
            }
            try
            {
                DataTable VTable = TCSVFile.OpenFile(AFileName, true);
                // The list is cleared only after OpenFile returns, so a file that fails to open
                // leaves the old steps in place. A failure inside the row loop keeps the rows
                // added before it.
                FList.Clear();
                for (int i = 0; i < VTable.Rows.Count; i++)
                {
                    // At most 200 rows are taken, and extra rows are dropped without an error: a
                    // 250-row file loads rows 0 to 199.
                    if (this.FList.Count >= 200)
                    {
                        break;
                    }

                    DataRow VRow = VTable.Rows[i];
                    TField VField = new TField(VTable.Rows[i]);

                    //将读出的各行数据 放入工步类中
                    TSOCStepItem VItem = new TSOCStepItem();
                    // Values are read by column position 0 to 3, the same order SaveCSVFile writes
                    // them in.
                    VItem.Cap = VField.DBAsFloat(0);
                    VItem.SetV = VField.DBAsFloat(1);
                    VItem.SetR = VField.DBAsFloat(2);
                    VItem.LimitA = VField.DBAsFloat(3);
                    //工步类再放入工序列表中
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

        /// <summary>
        /// 将表格中的内容数据写入CSV文件中；
        /// </summary>
        /// <param name="AFileName"></param>
        public void SaveCSVFile(string AFileName)
        {
            DataTable VTable = new DataTable("CSVList");

            // Column captions come from LangMRs, and one row is written per step in list order.
            VTable.Columns.Add(LangMRs.CSV_Capa, typeof(double)); //容量，安时数
            VTable.Columns.Add(LangMRs.CSV_Volt, typeof(double)); //设定电压值
            // Column 2 holds SetR and column 3 LimitA, the order LoadCSVFile reads.
            VTable.Columns.Add(LangMRs.CSV_R, typeof(double));       //内阻
            VTable.Columns.Add(LangMRs.CSV_OutA, typeof(double)); //输出电流值

            for (int i = 0; i < this.FList.Count; i++)
            {
                TSOCStepItem VItem = this.FList[i];
                DataRow VRow = VTable.NewRow();
                VRow[0] = VItem.Cap;
                VRow[1] = VItem.SetV;
                VRow[2] = VItem.SetR;
                VRow[3] = VItem.LimitA;
                VTable.Rows.Add(VRow);
            }

            TCSVFile.SaveFile(VTable, AFileName, true);
        }
    }

    class TSOCFileList : System.Collections.Generic.List<TSOCFile>
    {
    }

    /// <summary>
    /// SOC管理类
    /// </summary>
    class TSOCMgr
    {
        private TSOCFileList FList;

        public TSOCMgr()
        {
            FList = new TSOCFileList();

            // Starts with one empty TSOCFile, so List has an entry before any XML is loaded.
            CreateList();

        }


        /// <summary>
        /// 获取编组通道SEQ参数文件的XML
        /// </summary>
        /// <param name="ADevName">DAS主机设备名</param>
        /// <returns>SEQ参数文件的XML</returns>
        private string GetChlFileName(string ADevName)
        {
            // Builds the per-device path from the application path plus "SEQFile", creating the
            // folder if it is absent and adding a trailing backslash. Device name D1 yields
            // …SEQFile\Chl_SOC_D1.xml.
            string VFolder = PublicSys.afxGetAppPath() + "SEQFile";
            if (!Directory.Exists(VFolder))
            {
                Directory.CreateDirectory(VFolder);
            }
            if (VFolder[VFolder.Length - 1] != '\\')
            {
                VFolder += "\\";
            }
            VFolder += string.Format("Chl_SOC_{0}.xml", ADevName);

            return VFolder;
        }
        private const string CSEQFile_StrFlag = "IXSATRA_SOC_File";   //文件标记

        private void CreateList()
        {
            TSOCFile VFile = new TSOCFile();
            FList.Add(VFile);
        }

        public TSOCFileList List
        {
            get
            {
                return FList;
            }
        }


        /// <summary>
        /// 从XML文件导入SEQ文件信息
        /// </summary>
        /// <param name="AFileName">SEQ文件的XML文件名</param>
        /// <returns>操作结果,小于0表示失败, 
        /// -1: 文件不存在或文件名为空
        /// -2: SEQ文件的标记检查不通过,不是SEQ文件
        ///  1: 成功</returns>
        public int LoadFormXMLFile(string AFileName)
        {
            // An empty or null name also lands here, because File.Exists returns false for it.
            if (!File.Exists(AFileName))
            {
                return -1;
            }

            TMyNativeXML VXML = new TMyNativeXML(false);
            VXML.LoadFile(AFileName);
            TMyXmlNode VRoot = VXML.Root;

            TMyXmlNode VNode = VRoot.FindNode("Head");
            if (VNode == null)
            {
                return -2;
            }

            // A missing Head node and a FileLB value other than CSEQFile_StrFlag both give -2
            // before any existing data is changed.
            if (VNode.ReadString("FileLB", "") != CSEQFile_StrFlag)
            {
                return -2;
            }

            VNode = VRoot.FindNode("NFileList");
            if (VNode != null)
            {
                // The list is cleared before ItemCount is read, so the fallback FList.Count is 0
                // at that point and a missing ItemCount leaves no files. When NFileList itself is
                // absent, the existing list is kept, including the constructor's entry.
                FList.Clear();
                int VCount = VNode.ReadAttributeInteger("ItemCount", FList.Count);

                for (int i = 0; i < VCount; i++)
                {
                    TSOCFile VFile = new TSOCFile();
                    FList.Add(VFile);
                }
            }

            VNode = VRoot.FindNode("NData");
            if (VNode != null)
            {
                // Files are matched to F0, F1, … by position. A missing Fn leaves that file empty,
                // and the method still returns 1 when NData is absent.
                for (int i = 0; i < FList.Count; i++)
                {
                    TMyXmlNode VNodeF = VNode.FindNode(string.Format("F{0}", i));
                    if (VNodeF != null)
                    {
                        FList[i].MgrXMLNode(VNodeF, true);
                    }
                }
            }

            return 1;
        }

        /// <summary>
        /// 保存到XML文件
        /// </summary>
        /// <param name="AFileName">保存的XML文件名;空时不保存</param>
        /// <returns>-1: 文件名为空,未保存; 1: 成功</returns>
        public int SaveToXMLFile(string AFileName)
        {
            if (string.IsNullOrEmpty(AFileName))
            {
                return -1;
            }

            TMyNativeXML VXML = new TMyNativeXML(true);
            TMyXmlNode VRoot = VXML.Root;
            TMyXmlNode VNode;

            //文件标记
            VNode = VRoot.NodeNew("Head");
            VNode.WriteString("FileLB", CSEQFile_StrFlag);

            // The loader reads only ItemCount from this node. The NFile children carry NBH = i+1
            // (1, 2, 3 for three files) and are not read back by LoadFormXMLFile.
            VNode = VRoot.NodeNew("NFileList");
            VNode.WriteAttributeInteger("ItemCount", this.FList.Count);
            for (int i = 0; i < FList.Count; i++)
            {
                VNode.NodeNew(string.Format("NFile{0}", i)).WriteAttributeInteger("NBH", i + 1);
            }


            VNode = VRoot.NodeNew("NData");
            VNode.WriteAttributeInteger("ItemCount", FList.Count);
            for (int i = 0; i < FList.Count; i++)
            {
                TMyXmlNode VNodeF = VNode.NodeNew(string.Format("F{0}", i));
                FList[i].MgrXMLNode(VNodeF, false);
            }



            VXML.SaveFile(AFileName);
            return 1;
        }

        /// <summary>
        /// 从编组通道的XML文件读取SOC表格参数
        /// </summary>
        /// <param name="ADevName">设备名</param>
        public void LoadFormChl(string ADevName)
        {
            // The result code is not passed on; a missing or unmarked file simply leaves List as
            // it was.
            this.LoadFormXMLFile(this.GetChlFileName(ADevName));
        }
        /// <summary>
        /// 保存SOC表格参数到编组通道的XML文件
        /// </summary>
        /// <param name="ADevName">DAS主机设备名</param>
        public void SaveToChl(string ADevName)
        {
            this.SaveToXMLFile(this.GetChlFileName(ADevName));
        }
    }
}
