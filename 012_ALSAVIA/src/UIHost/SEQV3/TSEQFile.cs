/*
 * Holds SEQ V3 sequence data and moves it to and from XML. TSEQMgr owns a list of TSEQFile
 * entries, and each entry has a TSEQListConfig and a list of TSEQStepItem steps. Saving goes
 * top-down. TSEQMgr writes a Head marker, an NFileList with numbered NFile{i} nodes, and an NData
 * node with one F{i} child per entry. Each entry writes NSEQList with Item{i} children plus
 * NConfig, and each step writes its fields as attributes. Loading checks the marker first and then
 * matches entries and steps by position. Per-device files live under the application's SEQFile
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FenveDor;

namespace ALSAVIA.UIHost.SEQV3
{
    // SEQ流程步单项的信息
    class TSEQStepItem
    {
        // Called at start by G_AppGlobal.LoadObj; the steps need nothing loaded.
        public static void LoadObj()
        {
        }

        public TSEQ_MF ModeFunc { get; set; }                                                      // 模式功能
        public double SetValue { get; set; }                                                       // 设定值
        public double Rate1 { get; set; }                                                          // 转换时间1
        public double Rate2 { get; set; }                                                          // 转换时间2
        public double OnTime { get; set; }                                                         // 单步时间(如果有LOAD=ON，也是停留时间.)
        public TSEQ_CheckLB ChkLB { get; set; }                                                    // 检查对象
        /// <summary>
        /// Sent unchanged to register 251 and stored in XML.
        /// </summary>
        public int StopTJ { get; set; }                                                            // 检查不中止条件
        public double ChkMin { get; set; }                                                         // 检查下限
        public double ChkMax { get; set; }                                                         // 检查上限

        /*读写 XMLParse Node结合的流程步对象 
         * ANode:步节点(写或读)
         * ARead:True-读,False-写
         */ 
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            // The read branch uses the same attribute names as the write branch, so a written step
            // reads back equal. When an attribute is missing, ModeFunc, ChkLB and StopTJ fall back
            // to 0, while the float fields keep their current values.
            if (ARead == true)
            {
                ModeFunc = (TSEQ_MF)ANode.ReadAttributeInteger("ModeFunc", 0);
                SetValue = ANode.ReadAttributeFloat("SetValue", SetValue);
                Rate1 = ANode.ReadAttributeFloat("Rate1", Rate1);
                Rate2 = ANode.ReadAttributeFloat("Rate2", Rate2);
                OnTime = ANode.ReadAttributeFloat("OnTime", OnTime);
                ChkLB = (TSEQ_CheckLB)ANode.ReadAttributeInteger("ChkLB", 0);
                StopTJ = ANode.ReadAttributeInteger("StopTJ", 0);
                ChkMin = ANode.ReadAttributeFloat("ChkMin", ChkMin);
                ChkMax = ANode.ReadAttributeFloat("ChkMax", ChkMax);
            }
            else
            {
                ANode.WriteAttributeInteger("ModeFunc", (int)ModeFunc);
                ANode.WriteAttributeFloat("SetValue", SetValue);
                ANode.WriteAttributeFloat("Rate1", Rate1);
                ANode.WriteAttributeFloat("Rate2", Rate2);
                ANode.WriteAttributeFloat("OnTime", OnTime);
                ANode.WriteAttributeInteger("ChkLB", (int)ChkLB);
                ANode.WriteAttributeInteger("StopTJ", StopTJ);
                ANode.WriteAttributeFloat("ChkMin", ChkMin);
                ANode.WriteAttributeFloat("ChkMax", ChkMax);
            }
        }




        // 取ModeFunc的Int
        public int GetModeFuncToInt()
        {
            return (int)ModeFunc;
        }

        // 取检查内容的Int
        public int GetChkLBInt()
        {
            return (int)ChkLB;
        }
    }

    // 流程步列表
    class TSEQISteptemList : List<TSEQStepItem>
    {
    }


    // 序列文件的额外配置
    class TSEQListConfig
    {
        /// <summary>
        /// RunCount starts at 1, and a read that lacks the RunCount attribute keeps that value.
        /// </summary>
        public TSEQListConfig()
        {
            RunCount = 1;
        }

        public int RunCount { get; set; }
        public int LinkFileBH { get; set; }

        // 与 XML 节点的读取对象
        // ANode: 写入的 NODE
        // ARead: True-读入, False-写出  
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead == true)
            {
                //读取配置文件Flag
                RunCount = ANode.ReadAttributeInteger("RunCount", RunCount);
                LinkFileBH = ANode.ReadAttributeInteger("LinkFileBH", LinkFileBH);

            }
            else
            {
                //存储配置文件Flag
                ANode.WriteAttributeInteger("RunCount", RunCount);
                ANode.WriteAttributeInteger("LinkFileBH", LinkFileBH);
            }

        }
    }

    // TSeqFile 对象 SEQ一个盘的信息
    class TSEQFile
    {
        TSEQListConfig FConfig;                 // 配置文件

        TSEQISteptemList FList;                 // 步列表

        public TSEQFile()
        {
            FList = new TSEQISteptemList();
            FConfig = new TSEQListConfig();
        }
        
        /*读写 XMLParse Node 结合的序列文件对象,一个盘的步结合对象
         * ANode:序列节点(写或读)
         * ARead:True-读,False-写
         */ 
        public void MgrXMLNode(TMyXmlNode ANode, bool ARead)
        {
            // Reading replaces the steps; it does not append to them. XMCount gives how many
            // Item{i} nodes to look for. A missing node is skipped and later steps move up; for
            // example, XMCount 3 with Item1 absent yields two steps, from Item0 and Item2.
            TMyXmlNode lNode, lSNode;
            if (ARead == true)
            {
                ClearItems();

                lNode = ANode.FindNode("NSEQList");
                if (lNode != null)
                {
                    int ALen = lNode.ReadAttributeInteger("XMCount", 0);
                    for (int i = 0; i < ALen; i++)
                    {
                        lSNode = lNode.FindNode("Item" + i);
                        if (lSNode != null)
                        {
                            TSEQStepItem lItem = new TSEQStepItem();
                            lItem.MgrXML(lSNode, true);
                            FList.Add(lItem);
                        }
                    }
                }
                
                // When NConfig is absent, the config object is left as it was; it is not reset.
                lNode = ANode.FindNode("NConfig");
                if (lNode != null)
                {
                    FConfig.MgrXML(lNode, true);
                }
            }
            else
            {
                lNode = ANode.NodeNew("NSEQList");
                lNode.WriteAttributeInteger("XMCount", FList.Count);
                for (int i = 0; i < FList.Count; i++)
                {
                    lSNode = lNode.NodeNew(("Item" + i));
                    FList[i].MgrXML(lSNode, false);
                }

                lNode = ANode.NodeNew("NConfig");
                FConfig.MgrXML(lNode, false);
            }
        }

        //清除所有流程步信息
        public void ClearItems()
        {
            FList.Clear();
        }


        //增加一个新的流程项目
        public TSEQStepItem AddItem(int AIndex = -1)
        {
            // A negative AIndex appends the step; any other value inserts it before that position.
            // List.Insert throws ArgumentOutOfRangeException when AIndex is greater than Count.
            // The new, empty step is returned for the caller to fill.
            TSEQStepItem lItem = new TSEQStepItem();
            if (AIndex < 0)
            {                
                FList.Add(lItem);
            }
            else
            {
                FList.Insert(AIndex, lItem);
            }
            return lItem;
        }


        public int BH { get; set; }                     //本盘的BH (绑定代用注记)

        public TSEQISteptemList Steps
        {
            get { return FList;}                    //流程步列表
        }
        
        public TSEQListConfig Config
        {
            get { return FConfig; }                 //配置信息
        }
           


    }

    // 流程基础文件列表
    internal class TSEQFileList : List<TSEQFile>
    {
    }

    // SEQ整体型式文件管理
    class TSEQMgr
    {
        TSEQFileList FList;
        /// <summary>
        /// Written into Head/FileLB on save and compared on load. A file without it is rejected
        /// with -2.
        /// </summary>
        const string CSEQFile_StrFlag = "ALSAVIA_Std_SEQFile";
        
        // 构造
        // 将文件的存储空间准备好
        public TSEQMgr()
        {
            // Filling the list at construction gives SEQFile_Max empty entries, so the manager can
            // be used before any file is loaded.
            FList = new TSEQFileList();
            CreateList();
        }

        // 构造基础的文件目录
        private string GetChlSEQFileName(string ADevName)
        {
            // Creates the folder if it is missing, so calling this has a side effect even when the
            // file itself is never written.
            string path = PublicSys.afxGetAppPath() + "SEQFile";
            if (Directory.Exists(path) == false)
            {
                Directory.CreateDirectory(path);
            }

            if (path[path.Length - 1] != '\\')
            {
                path = path + "\\";
            }            
            // For example, ADevName "A1" yields the app path followed by SEQFile\Chl_A1.xml.
            path = path + string.Format("Chl_{0}.xml", ADevName);
            return path;
        }

        // 通道新增 FList 的文件
        private void CreateList()
        {
            // Entries are numbered 1 to SEQFile_Max in BH, which is their position plus one.
            for (int i = 0; i < APIInstrument.NAPIConst_SEQV3.SEQFile_Max; i++)
            {
                TSEQFile f = new TSEQFile();
                f.BH = i + 1;
                FList.Add(f);
            }
        }

        // SEQ文件
        public TSEQFileList List
        { get { return FList; } }


        // 从XML文件导入序列文件
        public int LoadFormXMLFile(string AFileName)
        {
            // Returns -1 when the file does not exist, -2 when Head is missing or its FileLB
            // differs from the marker, and 1 otherwise.
            if (File.Exists(AFileName) == false)
            {
                return -1;
            }

            TMyNativeXML lXml = new TMyNativeXML(false);
            lXml.LoadFile(AFileName);
            TMyXmlNode lRootNode = lXml.Root;


            //读取头信息
            TMyXmlNode lNode = lRootNode.FindNode("Head");
            if (lNode == null)
            {
                return -2;
            }
            if (lNode.ReadString("FileLB", "") != CSEQFile_StrFlag)
            {
                return -2;
            }

            //获取文件列表信息
            lNode = lRootNode.FindNode("NFileList");
            // When NFileList is present the list is rebuilt. The ItemCount default is read after
            // Clear, so it is 0, and a missing ItemCount leaves an empty list. An entry whose
            // NFile{i} node is missing gets BH 0. When NFileList is absent, the existing entries
            // stay and are filled from NData.
            if (lNode != null)
            {
                FList.Clear();  //文件列表被读入创建

                int ALen = lNode.ReadAttributeInteger("ItemCount", FList.Count);
                for (int i = 0; i < ALen; i++)
                {
                    TSEQFile lItem = new TSEQFile();
                    TMyXmlNode lFNode = lNode.FindNode(string.Format("NFile{0}", i));
                    if (lFNode != null)
                    {
                        lItem.BH = lFNode.ReadAttributeInteger("NBH", 0);
                    }
                    FList.Add(lItem);
                }
            }

            //读取内容信息         
            lNode = lRootNode.FindNode("NData");
            if (lNode != null)
            {
                // F{i} is matched to entry i by position. An entry whose node is missing keeps its
                // current steps and config.
                for (int i = 0; i < FList.Count; i++)
                {                                       
                    TMyXmlNode lFNode = lNode.FindNode(string.Format("F{0}", i));
                    if (lFNode != null)
                    {
                        FList[i].MgrXMLNode(lFNode, true);
                    }
                }
            }

            return 1;
        }


        // 保存到XML文件
        public int SaveToXMLFile(string AFileName)
        {
            // Only a null or empty name is refused here. Failures while writing come from
            // SaveFile.
            if (String.IsNullOrEmpty(AFileName))
            {
                return -1;
            }
            TMyNativeXML lXml = new TMyNativeXML(true);
            TMyXmlNode lRootNode = lXml.Root;

            //写入头信息
            TMyXmlNode lNode = lRootNode.NodeNew("Head");
            lNode.WriteString("FileLB", CSEQFile_StrFlag);

            //写入文件列表信息
            lNode = lRootNode.NodeNew("NFileList");
            lNode.WriteAttributeInteger("ItemCount", FList.Count);
            for (int i = 0; i < FList.Count; i++)
            {
                TMyXmlNode lFNode = lNode.NodeNew(string.Format("NFile{0}", i));
                // NBH is written from the position, i+1, and not from each entry's BH, so loading
                // and then saving renumbers the entries 1 to n.
                lFNode.WriteAttributeInteger("NBH", i + 1);
            }

            //写入各文件的信息
            lNode = lRootNode.NodeNew("NData");
            // The loader does not read this count; it walks NData by FList.Count instead.
            lNode.WriteAttributeInteger("ItemCount", FList.Count);
            for (int i = 0; i < FList.Count; i++)
            {
                TMyXmlNode lFNode = lNode.NodeNew(string.Format("F{0}", i));
                FList[i].MgrXMLNode(lFNode, false);
            }

            lXml.SaveFile(AFileName);
            return 1;
        }

    
        // 依设备名称从硬盘文件中读入 
        public void LoadFormChl(string ADevName)
        {
            // The status code from LoadFormXMLFile is dropped. A missing or rejected file leaves
            // the list unchanged.
            this.LoadFormXMLFile(GetChlSEQFileName(ADevName));
        }


        // 依设备名称保存到硬盘
        public void SaveToChl(string ADevName)
        {
            this.SaveToXMLFile(GetChlSEQFileName(ADevName));
        }

    }
}
