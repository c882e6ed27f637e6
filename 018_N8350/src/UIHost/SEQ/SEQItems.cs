/*
 * Holds load-sequence (SEQ) data: TSEQStepItem is one step, TSEQFile is an ordered step list plus
 * a TSEQListConfig, and TSEQMgr owns a fixed set of these files for one channel. Each level reads
 * or writes itself against an XML node through a MgrXML method with an ARead flag, so the same
 * code path handles both load and save. TSEQMgr stores all files of a device in one XML file under
 * a SEQFile folder and checks a marker in its Head node on load. A TSEQFile can also be imported
 * from or exported to a CSV file with a fixed column order. TSEQStepItem.LoadObj must run before
 * DTCheckLB is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FenveDor;

namespace N8350.UIHost.SEQ
{
    // SEQ流程步单项的信息
    class TSEQStepItem
    {
        /// <summary>
        /// Stays null until LoadObj fills it. DTCheckLB indexes it by the integer value of ChkLB,
        /// so slot 0 is the unchecked entry.
        /// </summary>
        public static string[] CAFCheckLBStr; // 检查项目的字符串说明

        /// <summary>
        /// Slot 0 keeps the fixed text "OFF", while the three measured quantities come from the
        /// language table, with the Chinese name as fallback.
        /// </summary>
        public static void LoadObj()
        {
            CAFCheckLBStr = new string[4];
            CAFCheckLBStr[0] = "OFF";
            CAFCheckLBStr[1] = G_AppGlobal.Lang.ReadCommonName("voltage", "电压");
            CAFCheckLBStr[2] = G_AppGlobal.Lang.ReadCommonName("current", "电流");
            CAFCheckLBStr[3] = G_AppGlobal.Lang.ReadCommonName("power", "功率");
        }

        public TSEQ_MF ModeFunc { get; set; }                                                      // 模式功能
        /// <summary>
        /// DTModeFunc indexes this array by the integer value of ModeFunc, so each enum value must
        /// equal its position here.
        /// </summary>
        public static string[] CAFModeFunctionStr = { "CC", "CV", "CR", "CP" };                         // 固定的恒压等模式文字
        public double SetValue { get; set; }                                                       // 设定值
        public double Rate1 { get; set; }                                                          // 转换时间1
        public double Rate2 { get; set; }                                                          // 转换时间2
        public double OnTime { get; set; }                                                         // 单步时间(如果有LOAD=ON，也是停留时间.)
        public TSEQ_CheckLB ChkLB { get; set; }                                                    // 检查对象
        public int StopTJ { get; set; }                                                            // 检查不中止条件
        public double ChkMin { get; set; }                                                         // 检查下限
        public double ChkMax { get; set; }                                                         // 检查上限

        public String DTModeFunc()
        {
            // A ModeFunc value outside 0..3 throws IndexOutOfRangeException here.
            return CAFModeFunctionStr[GetModeFuncToInt()];
        }

        public String DTValue()
        {
            // Example: SetValue 2.5 in CC mode gives "2.5" followed by the caption that
            // PutReplaceDWCaption returns for "[A]". The number uses current-culture formatting.
            return SetValue.ToString() + GetValueDW();
        }


        public String DTRate()
        {
            // Rates are shown only in CC mode, and every other mode returns an empty string.
            // Example: Rate1 0.1 and Rate2 0.2 give "0.1<unit>;0.2<unit>", where the unit is the
            // "[A]/[TMS]" caption.
            string ret = "";
            if (ModeFunc == TSEQ_MF.CC)
            {
                ret = Rate1.ToString() + GetRateDW() + ";" + Rate2.ToString() + GetRateDW();
            }
            return ret;
        }

        public string DTOnTime()
        {
            return OnTime.ToString();
        }



        public string DTCheckLB()
        {
            string ret, rs = "", ADW = "";
            int in1;
            in1 = (int)ChkLB;
            // This needs LoadObj to have filled CAFCheckLBStr. A value above 0 means a check is
            // active, so the range is appended. Example: ChkV with min 1 and max 5 gives the
            // voltage name + ";1~5" + the V caption.
            ret = CAFCheckLBStr[in1];
            if (in1 > 0)
            {
                // For any ChkLB value outside the three cases, ADW stays empty and the range is
                // shown without a unit.
                switch (ChkLB)
                {
                    case TSEQ_CheckLB.ChkV: ADW = PubTypes.PutReplaceDWCaption("[V]", ""); break;
                    case TSEQ_CheckLB.ChkA: ADW = PubTypes.PutReplaceDWCaption("[A]", ""); break;
                    case TSEQ_CheckLB.ChkW: ADW = PubTypes.PutReplaceDWCaption("[W]", ""); break;
                }
                rs = ";" + ChkMin.ToString() + "~" + ChkMax.ToString() + ADW;
            }
            return ret + rs;
        }

        public void Assign(TSEQStepItem ASource)
        {
            // Every field is a value type (double, int or enum), so the copy shares nothing with
            // the source.
            ModeFunc = ASource.ModeFunc;
            SetValue = ASource.SetValue;
            Rate1 = ASource.Rate1;
            Rate2 = ASource.Rate2;
            OnTime = ASource.OnTime;
            ChkLB = ASource.ChkLB;
            StopTJ = ASource.StopTJ;
            ChkMin = ASource.ChkMin;
            ChkMax = ASource.ChkMax;
        }


        /*读写 XMLParse Node结合的流程步对象 
         * ANode:步节点(写或读)
         * ARead:True-读,False-写
         */ 
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead == true)
            {
                // ModeFunc, ChkLB and StopTJ fall back to 0 when their attribute is missing. The
                // float fields keep their current value in that case.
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
                // Enums are stored as integers, matching the integer casts used on read.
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



        // 取值单位
        public string GetValueDW()
        {
            // A ModeFunc outside the four cases passes an empty string to PutReplaceDWCaption.
            string ret = "";
            switch (ModeFunc)
            {
                case TSEQ_MF.CC: ret = "[A]"; break;
                case TSEQ_MF.CV: ret = "[V]"; break;
                case TSEQ_MF.CR: ret = "[R]"; break;
                case TSEQ_MF.CP: ret = "[W]"; break;
            }
            return PubTypes.PutReplaceDWCaption(ret, "");
        }


        // 取转换斜率单位
        public string GetRateDW()
        {
            // Every mode other than CV, including CR and CP, uses the current-per-time unit.
            string ret;
            if (ModeFunc == TSEQ_MF.CV)
            {
                ret = "[V]/[TMS]";
            }
            else
            {
                ret = "[A]/[TMS]";
            }

            return PubTypes.PutReplaceDWCaption(ret, "");
        }

        // 取ModeFunc的Int
        public int GetModeFuncToInt()
        {
            // Gives the numeric mode code that is written to CSV and sent to the device.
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
        public TSEQListConfig()
        {
            // A new config runs once. LinkFileBH starts at 0.
            RunCount = 1;
        }

        public int RunCount { get; set; }
        public int LinkFileBH { get; set; }

        public void Assign(TSEQListConfig ASource)
        {
            RunCount = ASource.RunCount;
            LinkFileBH = ASource.LinkFileBH;
        }

        // 与 XML 节点的读取对象
        // ANode: 写入的 NODE
        // ARead: True-读入, False-写出  
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            // Missing attributes leave the current values unchanged, because each read uses the
            // current value as its default.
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
        /// <summary>
        /// Set only by DoChanged and cleared only by ClearChanged. No editing method in this class
        /// changes it.
        /// </summary>
        bool FIsChanged;                        // 最近一次变化状态记录
        TSEQListConfig FConfig;                 // 配置文件

        TSEQISteptemList FList;                 // 步列表


        /// <summary>
        /// These column positions are shared by LoadCSVFile and SaveCSVFile, so both sides use the
        /// same layout.
        /// </summary>
        const int C_CSVCol_ModeFun_n = 0;
        const int C_CSVCol_SetValue_n = 1;
        const int C_CSVCol_Rate1_n = 2;
        const int C_CSVCol_Rate2_n = 3;
        const int C_CSVCol_OnTime_n = 4;
        const int C_CSVCol_ChkLB_n = 5;
        const int C_CSVCol_ChkValueMin_n = 6;
        const int C_CSVCol_ChkValueMax_n = 7;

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
            TMyXmlNode lNode, lSNode;
            if (ARead == true)
            {
                // Reading replaces the steps but does not reset FConfig. If the NConfig node is
                // missing, the previous config values survive.
                ClearItems();

                lNode = ANode.FindNode("NSEQList");
                if (lNode != null)
                {
                    // The loop is driven by XMCount. Missing Item<i> nodes are skipped, so the
                    // list can end up shorter than XMCount.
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
                
                lNode = ANode.FindNode("NConfig");
                if (lNode != null)
                {
                    FConfig.MgrXML(lNode, true);
                }
            }
            else
            {
                // Steps are written as Item0, Item1, and so on, which is the naming the read
                // branch looks up.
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

        //通知本文件存在变化
        public void DoChanged()
        {
            FIsChanged = true;
        }


        //清除本文件的变化状态
        public void ClearChanged()
        {
            FIsChanged = false;
        }


        //清除所有流程步信息
        public void ClearItems()
        {
            FList.Clear();
        }


        //删除指定位置的流程步信息
        public void DeleteItem(int AIndex)
        {
            // Out-of-range indexes are ignored without any error.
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


        //删除指定的项目
        public void DeleteItem2(TSEQStepItem AItem)
        {
            // Removes by reference. Nothing happens if the item is not in the list.
            FList.Remove(AItem);
        }


        //增加一个新的流程项目
        public TSEQStepItem AddItem(int AIndex = -1)
        {
            // The new step has all fields at their defaults (mode and check 0, values 0). A
            // negative index appends. Otherwise List.Insert is used, which throws when AIndex is
            // greater than Count.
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


        //增加一个流程项目
        public void AddItem(TSEQStepItem AItem)
        {
            // The given instance is stored as is, not copied, so later edits to it show up in the
            // list.
            FList.Add(AItem);
        }


        //是否有改变
        public bool IsChanged
        {
           get { return FIsChanged;   }
        }

        /// <summary>
        /// TSEQMgr numbers files from 1, and TSEQWriteDev sends this value to the device as the
        /// file number.
        /// </summary>
        public int BH { get; set; }                     //本盘的BH (绑定代用注记)

        public TSEQISteptemList Steps
        {
            get { return FList;}                    //流程步列表
        }
        
        public TSEQListConfig Config
        {
            get { return FConfig; }                 //配置信息
        }
           
        //============================
        //读入本盘的CSV文件

        public void LoadCSVFile(string AFileName)
        {
            // The list is cleared before the existence check, so a missing file leaves no steps.
            FList.Clear();
            if (!File.Exists(AFileName))
                return;
            System.Data.DataTable lData = TCSVFile.OpenFile(AFileName, true); //获取所有表格信息

            // Rows beyond SEQStepNum_Max are dropped without notice.
            for (int i = 0; i < lData.Rows.Count; i++)
            {
                //判断是否到最大步数
                if (FList.Count >= APIInstrument.NAPIConst_SEQ.SEQStepNum_Max)
                {
                    break;
                }

                // Columns are read by position through the C_CSVCol constants.
                FenveDor.DB.TField lFld = new FenveDor.DB.TField(lData.Rows[i]);

                TSEQStepItem item = new TSEQStepItem();
                item.ModeFunc = (TSEQ_MF)lFld.DBAsInteger(C_CSVCol_ModeFun_n);
                item.SetValue = lFld.DBAsFloat(C_CSVCol_SetValue_n);
                item.Rate1 = lFld.DBAsFloat(C_CSVCol_Rate1_n);
                item.Rate2 = lFld.DBAsFloat(C_CSVCol_Rate2_n);
                item.OnTime = lFld.DBAsFloat(C_CSVCol_OnTime_n);
                item.ChkLB = (TSEQ_CheckLB)lFld.DBAsInteger(C_CSVCol_ChkLB_n);
                item.ChkMin = lFld.DBAsFloat(C_CSVCol_ChkValueMin_n);
                // StopTJ has no CSV column, so imported steps keep 0.
                item.ChkMax = lFld.DBAsFloat(C_CSVCol_ChkValueMax_n);
                FList.Add(item);
            }
        }
              
        //保存文件
        public void SaveCSVFile(string AFileName)
        {
            //创建这个表
            System.Data.DataTable lData = new System.Data.DataTable("CSVList");
            // Columns are added in the order of the C_CSVCol constants, so the indexed writes
            // below fill the right columns.
            lData.Columns.Add("功能", typeof(int));
            lData.Columns.Add("设定值", typeof(double));
            lData.Columns.Add("上升斜率", typeof(double));
            lData.Columns.Add("下降斜率", typeof(double));
            lData.Columns.Add("单步延时", typeof(double));
            lData.Columns.Add("检查内容", typeof(int));
            lData.Columns.Add("下限值", typeof(double));
            lData.Columns.Add("上限值", typeof(double));

            System.Data.DataRow rowItem;

            for (int i = 0; i < FList.Count; i++)
            {
                rowItem = lData.NewRow();
                TSEQStepItem item = FList[i];

                // Enums are written as their integer codes. StopTJ is not exported.
                rowItem[C_CSVCol_ModeFun_n] = item.GetModeFuncToInt();
                rowItem[C_CSVCol_SetValue_n] = item.SetValue;
                rowItem[C_CSVCol_Rate1_n] = item.Rate1;
                rowItem[C_CSVCol_Rate2_n] = item.Rate2;
                rowItem[C_CSVCol_OnTime_n] = item.OnTime;
                rowItem[C_CSVCol_ChkLB_n] = item.GetChkLBInt();
                rowItem[C_CSVCol_ChkValueMin_n] = item.ChkMin;
                rowItem[C_CSVCol_ChkValueMax_n] = item.ChkMax;
                lData.Rows.Add(rowItem);
            }
            TCSVFile.SaveFile(lData, AFileName, true);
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
        /// This marker is written into Head/FileLB on save and must match exactly on load.
        /// </summary>
        const string CSEQFile_StrFlag = "ALSAVIA_Std_SEQFile";
        
        // 构造
        // 将文件的存储空间准备好
        public TSEQMgr()
        {
            FList = new TSEQFileList();
            // The manager starts with SEQFile_Max empty files numbered 1..N.
            CreateList();
        }

        // 构造基础的文件目录
        private string GetChlSEQFileName(string ADevName)
        {
            // The SEQFile folder is created under the application path when it is missing.
            // Example: device "A" gives <app>SEQFile\Chl_A.xml.
            string path = PublicSys.afxGetAppPath() + "SEQFile";
            if (Directory.Exists(path) == false)
            {
                Directory.CreateDirectory(path);
            }

            // The path built above ends in "SEQFile", so the separator is added before the file
            // name.
            if (path[path.Length - 1] != '\\')
            {
                path = path + "\\";
            }            
            path = path + string.Format("Chl_{0}.xml", ADevName);
            return path;
        }

        // 通道新增 FList 的文件
        private void CreateList()
        {
            for (int i = 0; i < APIInstrument.NAPIConst_SEQ.SEQFile_Max; i++)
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
            if (File.Exists(AFileName) == false)
            {
                // Return codes: -1 when the file is missing, -2 when the Head node is missing or
                // its marker does not match, and 1 on success.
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
            if (lNode != null)
            {
                // The list is rebuilt only when NFileList exists. Because it is cleared first, the
                // ItemCount default of FList.Count is 0, so a missing ItemCount gives an empty
                // list.
                FList.Clear();  //文件列表被读入创建

                int ALen = lNode.ReadAttributeInteger("ItemCount", FList.Count);
                for (int i = 0; i < ALen; i++)
                {
                    TSEQFile lItem = new TSEQFile();
                    TMyXmlNode lFNode = lNode.FindNode(string.Format("NFile{0}", i));
                    if (lFNode != null)
                    {
                        // When an NFile<i> node is missing, that file keeps BH 0.
                        lItem.BH = lFNode.ReadAttributeInteger("NBH", 0);
                    }
                    FList.Add(lItem);
                }
            }

            //读取内容信息         
            lNode = lRootNode.FindNode("NData");
            if (lNode != null)
            {
                // Data nodes F0, F1 and so on are matched to files by position, not by BH.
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
            // Only a null or empty name is rejected (-1). Otherwise the method returns 1.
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
                // NBH is written as position + 1, not the file's current BH, so after a reload BH
                // equals the 1-based position.
                lFNode.WriteAttributeInteger("NBH", i + 1);
            }

            //写入各文件的信息
            lNode = lRootNode.NodeNew("NData");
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
            // The return code is discarded. A missing or invalid file leaves the current list as
            // it was.
            this.LoadFormXMLFile(GetChlSEQFileName(ADevName));
        }


        // 依设备名称保存到硬盘
        public void SaveToChl(string ADevName)
        {
            this.SaveToXMLFile(GetChlSEQFileName(ADevName));
        }

    }
}
