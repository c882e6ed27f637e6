/*
 * Holds the data model for stepped output sequences and moves it between memory, XML, CSV and a
 * device port. TSEQStepItem describes one step: a mode, a set value, two rates, an on-time and an
 * optional check band. TSEQFile holds an ordered list of steps plus a run config. TSEQMgr keeps a
 * numbered list of such files and saves or loads the whole set as one XML document per device
 * name. TSEQWriteDev pushes one file to the channel set by PutChl, as a fixed order of register
 * writes, and stops at the first failed write with a message in LastError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CPub.LangV2;
using System.IO;
using FenveDor;
using System.Data;
using FenveDor.DB;
using N6900.Host;
using CSTX;

namespace N6900.UIHost.SEQ
{
    /// <summary>
    /// One sequence step; the same eight values are copied by Assign, persisted by MgrXML and CSV,
    /// and sent by TSEQWriteDev.
    /// </summary>
    class TSEQStepItem
    {

        /// <summary>
        /// Mode tokens shared by LoadObj, ConvertMF and ConvertMFText; ConvertMF matches them
        /// exactly and is case-sensitive.
        /// </summary>
        const string C_CCH = "CCH";
        const string C_CCL = "CCL";
        const string C_CVH = "CVH";
        const string C_CVL = "CVL";
        const string C_CVBH = "CVBH";
        const string C_CVBL = "CVBL";
        const string C_CRH = "CRH";
        const string C_CRL = "CRL";
        const string C_CP = "CP";

        /// <summary>
        /// Both arrays stay null until LoadObj runs, so DTCheckLB fails if it is called before
        /// LoadObj.
        /// </summary>
        public static string[] CAFModeFunctionStr;
        public static string[] CAFCheckLBStr;

        /// <summary>
        /// Fills the shared label tables; call it once at startup, before any step is formatted for
        /// display.
        /// </summary>
        public static void LoadObj()
        {
            // DTCheckLB indexes this array by the integer value of ChkLB and shows only the label
            // when that value is 0, so slot 0 is the "OFF" entry and the slot order must follow
            // the enum's values.
            CAFCheckLBStr = new string[4];
            CAFCheckLBStr[0] = "OFF";
            CAFCheckLBStr[1] = CommonRs.C_Voltage;
            CAFCheckLBStr[2] = CommonRs.C_Current;
            CAFCheckLBStr[3] = CommonRs.C_Power;

            CAFModeFunctionStr = new string[] {C_CCH, C_CCL,C_CVH,C_CVL,C_CVBH,C_CVBL,C_CRH,C_CRL, C_CP };
        }



        /// <summary>
        /// Maps a mode token back to TSEQ_MF; any unmatched text, including lower case such as
        /// "cvh", falls through to CCH, and a null argument throws NullReferenceException because
        /// Equals is called on it.
        /// </summary>
        public static TSEQ_MF ConvertMF(string AMFStr)
        {            
            // CCH is both the first branch and the fallback, so an unknown token cannot be told
            // apart from a real "CCH".
            TSEQ_MF result = TSEQ_MF.CCH;
            if (AMFStr.Equals(C_CCH))
            {
                result = TSEQ_MF.CCH;
            }
            else if (AMFStr.Equals(C_CCL))
            {
                result = TSEQ_MF.CCL;
            }
            else if (AMFStr.Equals(C_CVH))
            {
                result = TSEQ_MF.CVH;
            }
            else if (AMFStr.Equals(C_CVL))
            {
                result = TSEQ_MF.CVL;
            }
            else if (AMFStr.Equals(C_CVBH))
            {
                result = TSEQ_MF.CVBH;
            }
            else if (AMFStr.Equals(C_CVBL))
            {
                result = TSEQ_MF.CVBL;
            }
            else if (AMFStr.Equals(C_CRH))
            {
                result = TSEQ_MF.CRH;
            }
            else if (AMFStr.Equals(C_CRL))
            {
                result = TSEQ_MF.CRL;
            }
            else if (AMFStr.Equals(C_CP))
            {
                result = TSEQ_MF.CP;
            }
            return result;
        }

        /// <summary>
        /// Gives the display token for a mode; a value not listed in the switch yields an empty
        /// string.
        /// </summary>
        public static string ConvertMFText(TSEQ_MF AValue)
        {
            string result = "";
            switch (AValue)
            {
                 case TSEQ_MF.CCH:
                    result = C_CCH;
                    break;
                case TSEQ_MF.CCL:
                    result = C_CCL;
                    break;
                 case TSEQ_MF.CVH:
                    result = C_CVH;
                    break;
                 case TSEQ_MF.CVL:
                    result = C_CVL;
                    break;
                  case TSEQ_MF.CVBH:
                    result = C_CVH;
                    break;
                 case TSEQ_MF.CVBL:
                    result = C_CVL;
                    break;
                 case TSEQ_MF.CRH:
                    result = C_CRH;
                    break;
                 case TSEQ_MF.CRL:
                    result = C_CRL;
                    break;
                case TSEQ_MF.CP:
                    result = C_CP;
                    break; 
            }
            return result;
        }

        /// <summary>
        /// SetValue, Rate1, Rate2 and ChkMin/ChkMax are interpreted according to ModeFunc and
        /// ChkLB; a rate at or below zero counts as "not set", both in DTRate and in TSEQWriteDev.
        /// </summary>
        public TSEQ_MF      ModeFunc { get; set; }
        public double       SetValue { get; set; }
        public double       Rate1 { get; set; }
        public double       Rate2 { get; set; }
        public double       OnTime { get; set; }
        public TSEQ_CheckLB ChkLB { get; set; }
        public double       ChkMin { get; set; }
        public double       ChkMax { get; set; }

        //--------------------------------------------------------------
        public string DTModeFunc()
        {
            return ConvertMFText(ModeFunc);
        }
         
        /// <summary>
        /// Appends the unit from GetValueDW without a separator. For example, SetValue 2.5 in mode
        /// CCH gives "2.5" followed by the current unit text; the number uses the current culture's
        /// format.
        /// </summary>
        public string DTValue()
        {
            return SetValue.ToString() + GetValueDW();
        }

        /// <summary>
        /// Same four CV modes that GetValueDW, GetRateDW and WriteSEQFileStep treat as
        /// voltage-based.
        /// </summary>
        public bool IsCV()
        {
            return ModeFunc == TSEQ_MF.CVH || ModeFunc == TSEQ_MF.CVL || ModeFunc == TSEQ_MF.CVBH || ModeFunc == TSEQ_MF.CVBL;
        }

        /// <summary>
        /// Builds "Rate1; Rate2", each with the rate unit, or "---" when that rate is zero or
        /// negative. For example, Rate1 0 and Rate2 0.5 give "---; 0.5" plus the unit.
        /// </summary>
        public string DTRate()
        {
            StringBuilder sb = new StringBuilder();            
            if (Rate1 <= 0)
            {
                sb.Append("---");
            }
            else
            {
                sb.Append(Rate1.ToString());
                sb.Append(GetRateDW());
            }
            sb.Append("; ");
            if (Rate2 <= 0)
            {
                sb.Append("---");
            }
            else
            {
                sb.Append(Rate2.ToString());
                sb.Append(GetRateDW());
            }
            return sb.ToString();
        }

        public string DTOnTime()
        {
            return OnTime.ToString();
        }

        /// <summary>
        /// Builds the check column: the label alone when the check is OFF, otherwise label, ";",
        /// min "~" max and a unit. For example, ChkV with min 1 and max 5 gives the voltage label
        /// followed by ";1~5" and the voltage unit.
        /// </summary>
        public string DTCheckLB()
        {
            string xRetLB;
            string xCheckDW;
            string xRetValue;

            xCheckDW = "";
            xRetValue = "";

            // A negative or too-large enum value read from XML or CSV would index outside
            // CAFCheckLBStr here.
            int xChkLB= (int)ChkLB;
            xRetLB = CAFCheckLBStr[xChkLB];
            if (xChkLB>0)
            {
                // A check kind with no case here keeps the min~max text but gets no unit.
                switch (ChkLB)
                {
                    case TSEQ_CheckLB.ChkV:
                        xCheckDW = G_AppGlobal.GetDWV();
                        break;
                    case TSEQ_CheckLB.ChkA:
                        xCheckDW = G_AppGlobal.GetDWA();
                        break;
                    case TSEQ_CheckLB.ChkW:
                        xCheckDW = G_AppGlobal.GetDWP();
                        break;
                }

                StringBuilder xSB = new StringBuilder();
                xSB.Append(";");
                xSB.Append(ChkMin.ToString());
                xSB.Append("~");
                xSB.Append(ChkMax.ToString());
                xSB.Append(xCheckDW);

                xRetValue = xSB.ToString();
            }            
            return xRetLB + xRetValue;
        }
  
        //--------------------------
        //send object function
        //--------------------------
        public void Assign(TSEQStepItem ASource)
        {
            ModeFunc = ASource.ModeFunc;
            SetValue = ASource.SetValue;
            Rate1 = ASource.Rate1;
            Rate2 = ASource.Rate2;
            OnTime = ASource.OnTime;
            ChkLB = ASource.ChkLB;
            ChkMin = ASource.ChkMin;
            ChkMax = ASource.ChkMax;
        }

        /// <summary>
        /// Reads or writes this step as attributes of ANode, depending on ARead.
        /// </summary>
        public void MgrXML(TMyXmlNode ANode,bool ARead)
        {
            if (ARead)
            {
                // Missing enum attributes reset to 0, while missing float attributes keep the
                // value the item already had.
                ModeFunc = (TSEQ_MF)ANode.ReadAttributeInteger("ModeFunc",0);
                SetValue = ANode.ReadAttributeFloat("SetValue", SetValue);
                Rate1 = ANode.ReadAttributeFloat("Rate1", Rate1);
                Rate2 = ANode.ReadAttributeFloat("Rate2", Rate2);
                OnTime = ANode.ReadAttributeFloat("OnTime", OnTime);
                ChkLB = (TSEQ_CheckLB)ANode.ReadAttributeInteger("ChkLB", 0);
                ChkMin = ANode.ReadAttributeFloat("ChkMin", ChkMin);
                ChkMax = ANode.ReadAttributeFloat("ChkMax", ChkMax);
            }
            else
            {
                ANode.WriteAttributeInteger("ModeFunc",(int)ModeFunc);
                ANode.WriteAttributeFloat("SetValue",SetValue);
                ANode.WriteAttributeFloat("Rate1",Rate1);
                ANode.WriteAttributeFloat("Rate2",Rate2);
                ANode.WriteAttributeFloat("OnTime",OnTime);
                ANode.WriteAttributeInteger("ChkLB",(int)ChkLB);
                ANode.WriteAttributeFloat("ChkMin",ChkMin);
                ANode.WriteAttributeFloat("ChkMax", ChkMax);
            }
        }

        /// <summary>
        /// Picks the unit for SetValue from ModeFunc: current for CC modes, voltage for all CV
        /// modes, resistance for CR and power for CP; an unlisted mode passes an empty string to
        /// PutReplaceDWCaption.
        /// </summary>
        public string GetValueDW()
        {
            string xDW="";
            switch (ModeFunc)
            {
                case TSEQ_MF.CCH:
                case TSEQ_MF.CCL:
                    xDW = G_AppGlobal.GetDWA();
                    break;
                case TSEQ_MF.CVH:
                case TSEQ_MF.CVL:
                case TSEQ_MF.CVBH:
                case TSEQ_MF.CVBL:
                    xDW = G_AppGlobal.GetDWV();
                    break;
                case TSEQ_MF.CRH:
                case TSEQ_MF.CRL:
                    xDW = G_AppGlobal.GetDWR();
                    break; 
                case TSEQ_MF.CP:
                    xDW = G_AppGlobal.GetDWP();
                    break;
            }

            return PubTypes.PutReplaceDWCaption(xDW);
        }    

        /// <summary>
        /// CV modes take the voltage rate unit; every other mode, including unknown ones, takes the
        /// current rate unit.
        /// </summary>
        string GetRateDW()
        {
            string xDW="";
            switch (ModeFunc)
            {
                case TSEQ_MF.CVH:
                case TSEQ_MF.CVL:
                case TSEQ_MF.CVBH:
                case TSEQ_MF.CVBL:
                    xDW = G_AppGlobal.GetRateV();
                    break;
                default:
                    xDW = G_AppGlobal.GetRateA();
                    break;
            }
            return PubTypes.PutReplaceDWCaption(xDW);
        }

        /// <summary>
        /// Integer forms of the enums, used for CSV columns and register writes.
        /// </summary>
        public int GetModeFuncToInt()
        {
            return (int)ModeFunc;
        }

        public int GetChkLBInt()
        {
            return (int)ChkLB;
        }
     
    }

    //------------------------------
    class TSEQISteptemList:List<TSEQStepItem>
    {

    }

    /// <summary>
    /// Per-file run settings: the repeat count and the number of a file to link to, both sent by
    /// WriteSEQFile.
    /// </summary>
    class TSEQListConfig
    {
        public TSEQListConfig()
        {
            // RunCount starts at 1 and LinkFileBH at 0, so a file read without an NConfig node
            // keeps these values.
            RunCount = 1;
        }

        public int RunCount { get; set; }
        public int LinkFileBH { get; set; }

        public void Assign(TSEQListConfig ASource)
        {
            RunCount = ASource.RunCount;
            LinkFileBH=ASource.LinkFileBH;
        }

        /// <summary>
        /// When reading, a missing attribute keeps the current value instead of resetting it.
        /// </summary>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead)
            {
                RunCount = ANode.ReadAttributeInteger("RunCount", RunCount);
                LinkFileBH = ANode.ReadAttributeInteger("LinkFileBH", LinkFileBH);
            }
            else
            {
                ANode.WriteAttributeInteger("RunCount", RunCount);
                ANode.WriteAttributeInteger("LinkFileBH", LinkFileBH);
            }
        }

    }

    /// <summary>
    /// One sequence: its steps, its config and its 1-based number BH, which is sent to the device
    /// and shown in error text.
    /// </summary>
    class TSEQFile
    {
        public static string FFileFlag= LangMRs.TSEQFile_FileName;        
        

        /// <summary>
        /// Only DoChanged and ClearChanged touch this flag; list edits in this class do not set it.
        /// </summary>
        private bool FIsChanged;
        private TSEQListConfig FConfig;
        private TSEQISteptemList FList;

        public TSEQFile()
        {
            FList = new TSEQISteptemList();
            FConfig = new TSEQListConfig();
        }

        /// <summary>
        /// XML layout: an NSEQList node with an XMCount attribute and child nodes Item0..ItemN-1,
        /// plus an NConfig node. Reading clears the steps first, and skips any missing ItemN, so
        /// the loaded list can be shorter than XMCount without gaps.
        /// </summary>
        public void MgrXMLNode(TMyXmlNode ANode,bool ARead)
        {
            if (ARead)
            {
                ClearItems();
                TMyXmlNode xNode;
                xNode = ANode.FindNode("NSEQList");
                if (xNode != null)
                {
                    int xCount = xNode.ReadAttributeInteger("XMCount", 0);
                    for (int i = 0; i < xCount; i++)
                    {
                        TMyXmlNode xNode2 = xNode.FindNode(string.Format("Item{0}", i));
                        if (xNode2 != null)
                        {
                            TSEQStepItem xNewItem = new TSEQStepItem();
                            xNewItem.MgrXML(xNode2, true);
                            FList.Add(xNewItem);
                        }
                    }
                }
                xNode = ANode.FindNode("NConfig");
                if (xNode != null)
                {
                    // Config is read into the existing object, so its values are kept when
                    // attributes are absent.
                    FConfig.MgrXML(xNode, true);
                }
            }
            else
            {
                TMyXmlNode xNode;
                xNode = ANode.NodeNew("NSEQList");
                xNode.WriteAttributeInteger("XMCount", FList.Count);
                for (int i = 0; i < FList.Count; i++)
                {
                    TMyXmlNode xNode2 = xNode.NodeNew(string.Format("Item{0}", i));
                    FList[i].MgrXML(xNode2, false);
                }
                xNode = ANode.NodeNew("NConfig");
                FConfig.MgrXML(xNode, false);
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

        public void ClearItems()
        {
            FList.Clear();
        }

        /// <summary>
        /// Out-of-range indexes are silently ignored rather than throwing.
        /// </summary>
        public void DeleteItem(int AIndex)
        {
            if (AIndex < 0)
                return;
            
            if (AIndex >= FList.Count)
                return;
            FList.RemoveAt(AIndex);
        }

        /// <summary>
        /// Removes by reference, because TSEQStepItem does not override Equals; passing a copy made
        /// with Assign removes nothing.
        /// </summary>
        public void DeleteItem2(TSEQStepItem AItem)
        {
            FList.Remove(AItem);
        }

        /// <summary>
        /// A negative index appends the new step; 0..Count inserts there, and an index above Count
        /// makes List.Insert throw ArgumentOutOfRangeException.
        /// </summary>
        public TSEQStepItem AddItem(int  AIndex=-1)
        {
            TSEQStepItem xResult;
            xResult = new TSEQStepItem();
            if (AIndex < 0)
            {
                FList.Add(xResult);
            }
            else
            {
                FList.Insert(AIndex,xResult);
            }
            return xResult;
        }

        public void AddItem(TSEQStepItem AItem)
        {
            FList.Add(AItem);
        }

        public bool IsChanged
        {
            get { return FIsChanged; }
        }

        /// <summary>
        /// Set by TSEQMgr to the file's position plus one, and written to the device as the file
        /// number.
        /// </summary>
        public int BH { get; set; }

        public TSEQISteptemList Steps
        {
            get { return FList; }
        }

        public TSEQListConfig Config
        {
            get { return FConfig; }
        }

        //-------------------------
        //csv file function
        //-------------------------
        const int C_CSVCol_ModeFun_n = 0;
        /// <summary>
        /// CSV column positions used by LoadCSVFile; SaveCSVFile writes the same order through
        /// literal indexes 0..7, so OnTime sits before the two rates in both.
        /// </summary>
        const int C_CSVCol_SetValue_n = 1;
        const int C_CSVCol_OnTime_n = 2;
        const int C_CSVCol_Rate1_n = 3;
        const int C_CSVCol_Rate2_n = 4;
        const int C_CSVCol_ChkLB_n = 5;
        const int C_CSVCol_ChkValueMin_n = 6;
        const int C_CSVCol_ChkValueMax_n = 7;

        /// <summary>
        /// Replaces the steps with the rows of a CSV file. A missing file leaves the list empty,
        /// and columns are read by position only, so header text does not matter when loading.
        /// </summary>
        public void LoadCSVFile(string AFileName)
        {
            FList.Clear();
            if (!File.Exists(AFileName)) { return; }

            DataTable xTable = TCSVFile.OpenFile(AFileName,true);
            for (int i = 0; i < xTable.Rows.Count; i++)
            {
                TField xField = new TField(xTable.Rows[i]);
                TSEQStepItem xItem = new TSEQStepItem();

                // Mode and check kind are cast straight from integers, with no range check.
                xItem.ModeFunc = (TSEQ_MF)xField.DBAsInteger(C_CSVCol_ModeFun_n);
                xItem.SetValue = xField.DBAsFloat(C_CSVCol_SetValue_n);
                xItem.OnTime = xField.DBAsFloat(C_CSVCol_OnTime_n);
                xItem.Rate1 = xField.DBAsFloat(C_CSVCol_Rate1_n);
                xItem.Rate2 = xField.DBAsFloat(C_CSVCol_Rate2_n);
                xItem.ChkLB= (TSEQ_CheckLB)xField.DBAsInteger(C_CSVCol_ChkLB_n);
                xItem.ChkMin= xField.DBAsFloat(C_CSVCol_ChkValueMin_n);
                xItem.ChkMax= xField.DBAsFloat(C_CSVCol_ChkValueMax_n);
                FList.Add(xItem);
            }
        }

        /// <summary>
        /// Writes the steps as CSV with typed columns; header captions come from language
        /// resources, so the header text depends on the UI language while the column order stays
        /// fixed.
        /// </summary>
        public void SaveCSVFile(string AFileName)
        {
            DataTable xTable = new DataTable("CSVList");
            
            xTable.Columns.Add(LangMRs.FrameSEQStepEditor_Col_ModeFunc,typeof(int));
            xTable.Columns.Add(LangMRs.FrameSEQStepEditor_Col_SetValue, typeof(double));
            xTable.Columns.Add(LangMRs.FrameSEQStepEditor_Col_OnTime, typeof(double));
            xTable.Columns.Add(LangMRs.FrameSEQStepEditor_Col_SlopeH, typeof(double));
            xTable.Columns.Add(LangMRs.FrameSEQStepEditor_Col_SlopeL, typeof(double));
            xTable.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CheckLB, typeof(int));
            xTable.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CheckMin, typeof(double));
            xTable.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CheckMax, typeof(double));

            for (int i = 0; i < FList.Count; i++)
            {
                TSEQStepItem xItem = FList[i];
                DataRow xRow = xTable.NewRow();
                // Row slots must stay in step with the C_CSVCol_* positions read by LoadCSVFile.
                xRow[0] = xItem.GetModeFuncToInt();
                xRow[1] = xItem.SetValue;
                xRow[2] = xItem.OnTime;
                xRow[3] = xItem.Rate1;
                xRow[4] = xItem.Rate2;
                xRow[5] = xItem.GetChkLBInt();
                xRow[6] = xItem.ChkMin;
                xRow[7] = xItem.ChkMax;
                xTable.Rows.Add(xRow);
            }
            TCSVFile.SaveFile(xTable,AFileName,true);
        }
    }
    //--------------------------------------------------------
    class TSEQFileList:List<TSEQFile>
    {
        
    }

    //--------------------
    class TSEQMgr
    {
        /// <summary>
        /// FList holds the sequence files in device order; FChlList holds the channel pages exposed
        /// through ChlList and ChlDefault.
        /// </summary>
        TSEQFileList FList;
        TChlPageList FChlList;

        /// <summary>
        /// Marker written into Head/FileLB by SaveToXMLFile; LoadFormXMLFile rejects any file whose
        /// marker differs.
        /// </summary>
        const string CSEQFile_StrFlag="N6900_SEQFile";

        public TSEQMgr()
        {
            FList=new TSEQFileList();
            FChlList=new TChlPageList();
    
            for (int i = 0; i < FileCount; i++)
            {
                TSEQFile xItem = new TSEQFile();
                xItem.BH = i + 1;
                FList.Add(xItem);
            }
        }

        /// <summary>
        /// Only the channel list is cleared; the sequence files stay in FList.
        /// </summary>
        public void Free() {
            FChlList.Clear();            
        }

        public int FileCount{
            get { 
                return FList.Count; 
            }
        }

        public TSEQFileList List
        {
            get { return FList; }
        }

        public TChlPageList ChlList
        {
            get { return FChlList; }
        }

        public TChlPage ChlDefault
        {
            get 
            {
                return FChlList[0];
            }
        
        }

        /// <summary>
        /// Builds the per-device path as the app path plus "SEQFile\Chl_&lt;name&gt;.xml" and
        /// creates the SEQFile folder if needed. For example, device name "A" gives the app path
        /// followed by SEQFile\Chl_A.xml.
        /// </summary>
        string GetChlSEQFileName(string ADevName) {
            string xStr = PublicSys.afxGetAppPath() + "SEQFile";
            if (!Directory.Exists(xStr))
            {
                Directory.CreateDirectory(xStr);
            }
            // Adds a backslash only when the folder text does not already end with one.
            if (xStr[xStr.Length - 1] != '\\') xStr = xStr + "\\";
            xStr = xStr + string.Format("Chl_{0}.xml", ADevName);
            return xStr;
        }

        //-----------------------
        //function
        //-----------------------
        public void ReCreateList(int ACount) 
        {
            // Resizes FList to ACount. Growing appends empty files and renumbers every BH as 1..n,
            // so 2 files grown to 4 get BH 1, 2, 3 and 4. Shrinking drops trailing files.
            if (ACount == FList.Count) return;

            if (ACount > FList.Count)
            {
                int xCount = ACount - FList.Count;
                for (int i = 0; i < xCount; i++)
                {
                    TSEQFile xItem = new TSEQFile();
                    FList.Add(xItem);
                }

                //--reset bh
                for (int i = 0; i < FList.Count; i++)
                {
                    FList[i].BH = i + 1;
                }
            }
            else
            {
                // The index stays at ACount while RemoveAt shifts later items down, so the loop
                // ends once Count equals ACount; a negative ACount makes RemoveAt throw.
                for (int i = ACount; i < FList.Count; )
                {                    
                    FList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Loads the whole set and returns -1 when the file is missing, -2 when Head or its marker
        /// is wrong, and 1 otherwise. It applies NFileConfig (resize), then NFileList (rebuild with
        /// BH values), then NData (step data matched by position to F0..Fn).
        /// </summary>
        public int LoadFormXMLFile(string AFileName)
        {
            if (!File.Exists(AFileName)) { return -1;}

            TMyXmlNode xNode;
            TMyXmlNode xNode2;

            TMyNativeXML xXML = new TMyNativeXML(false);
            xXML.LoadFile(AFileName);
            xNode = xXML.Root;
            xNode2 = xNode.FindNode("Head");
            if (xNode2 == null) return -2;

            if (xNode2.ReadString("FileLB", "")!= CSEQFile_StrFlag) return -2;

            xNode2 = xNode.FindNode("NFileConfig");
            if (xNode2 != null)
            {
                int xFileCount = xNode2.ReadAttributeInteger("FileCount", FileCount);
                ReCreateList(xFileCount);
            }

            xNode2 = xNode.FindNode("NFileList");
            if (xNode2 != null)
            {
                // The list is cleared before ItemCount is read, so its default evaluates to 0 and
                // a node without that attribute yields no files at all.
                FList.Clear();
                int xCount= xNode2.ReadAttributeInteger("ItemCount", FList.Count);
                for (int i = 0; i < xCount; i++)
                {
                    TSEQFile xItem = new TSEQFile();
                    TMyXmlNode xNode3 = xNode2.FindNode(string.Format("NFile{0}",i));
                    if (xNode3 != null)
                    {
                        // A file whose NFile node is missing is still added, to keep positions
                        // aligned with NData, but its BH stays 0.
                        xItem.BH = xNode3.ReadAttributeInteger("NBH", 0);                    
                    }
                    FList.Add(xItem);
                }
            }

            xNode2 = xNode.FindNode("NData");
            if (xNode2 != null)
            {
                for (int i = 0; i < FList.Count; i++)
                {
                    TMyXmlNode xNode3 = xNode2.FindNode(string.Format("F{0}", i));
                    if (xNode3 != null)
                    {
                        FList[i].MgrXMLNode(xNode3, true);
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Writes Head, NFileConfig, NFileList and NData in the layout LoadFormXMLFile expects;
        /// returns -1 for a null or empty name and 1 after saving.
        /// </summary>
        public int SaveToXMLFile(string AFileName)
        {
            if (string.IsNullOrEmpty(AFileName)) return -1;
            
            TMyXmlNode xNode;

             TMyNativeXML xXML = new TMyNativeXML(true);
             TMyXmlNode xRoot = xXML.Root;
             xNode = xRoot.NodeNew("Head");
             xNode.WriteString("FileLB", CSEQFile_StrFlag);

            xNode = xRoot.NodeNew("NFileConfig");
            xNode.WriteAttributeInteger("FileCount", FileCount);

            xNode = xRoot.NodeNew("NFileList");
            xNode.WriteAttributeInteger("ItemCount", FList.Count);

            for (int i = 0; i < FList.Count; i++)
            {
                TMyXmlNode xNode2 = xNode.NodeNew(string.Format("NFile{0}", i));
                // NBH is written from the position rather than from each file's BH, so a later
                // load always gets BH 1..n.
                xNode2.WriteAttributeInteger("NBH", i + 1);
            }

            xNode = xRoot.NodeNew("NData");
            xNode.WriteAttributeInteger("ItemCount", FList.Count);

             for (int i = 0; i < FList.Count; i++)
            {
                    TMyXmlNode xNode2 = xNode.NodeNew(string.Format("F{0}",i));
                    FList[i].MgrXMLNode(xNode2, false);
            }

            xXML.SaveFile(AFileName);
            return 1;
        }

        /// <summary>
        /// Loads the device's file and ignores its return code. If the file was missing, FList
        /// keeps its previous contents; if the list is empty afterwards, four empty files numbered
        /// 1 to 4 are created.
        /// </summary>
        public void LoadFormChl(string ADevName)
        {
            string xFn;
            xFn = GetChlSEQFileName(ADevName);
            LoadFormXMLFile(xFn);
            if (FList.Count <= 0)
            {
                ReCreateList(4);
            }
        }

        public void SaveToChl(string ADevName)
        {
            string xFn = GetChlSEQFileName(ADevName);
            SaveToXMLFile(xFn);
        }

    }

    //------------------------------
    // Program to seqFile
    //------------------------------
    class TCustomDevRW
    {
        /// <summary>
        /// FnStep and FFileBH are the step and file numbers shown in error text. FLastbRet holds
        /// the result of the most recent port write and is what the check helpers return.
        /// </summary>
        protected TChlPage FChl;
        protected int FnStep;
        protected int FFileBH;
        protected bool FLastbRet;
        protected string FLastError;

        /// <summary>
        /// Sets LastError to the file number plus AMsg and passes FLastbRet through unchanged.
        /// </summary>
        protected bool ChkFileInfo(string AMsg)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(CommonRs.C_SEQ_FileW + FFileBH.ToString());
            sb.AppendLine(AMsg);

            FLastError = sb.ToString();
            return FLastbRet;
        }

        /// <summary>
        /// Like ChkFileInfo, but also includes the current step number in the message.
        /// </summary>
        protected bool ChkStepInfo(string AMsg)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(CommonRs.C_SEQ_FileW + FFileBH.ToString());
            sb.AppendLine(CommonRs.C_SEQ_StepW + FnStep.ToString());
            sb.AppendLine(AMsg);

            FLastError = sb.ToString();
            return FLastbRet;
        }
      
        public void PutChl(TChlPage AChl)
        {
            FChl = AChl;
        }

        /// <summary>
        /// Rebuilds LastError for a register address after every write, whether or not it failed,
        /// so only the returned FLastbRet tells success. For example, address 91 puts 91 and 182
        /// (twice 91) into the message.
        /// </summary>
        protected bool _PutErrorRegAddr(int ARegAddr)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(CommonRs.C_SEQ_ErrorRegAddr_NGI);
            sb.Append(ARegAddr.ToString());
            sb.Append(CommonRs.C_SEQ_ErrorRegAdd_RTU);
            sb.AppendLine((ARegAddr*2).ToString());
            sb.AppendLine(CommonRs.C_SEQ_ErrorRegAddr_Failed);
            
            return ChkStepInfo(sb.ToString());
        }

        public string LastError
        {
            get { return FLastError; }
        }
    }    

    /// <summary>
    /// Sends a TSEQFile to the channel given by PutChl; FChl must be set first, or the first write
    /// throws NullReferenceException.
    /// </summary>
    class TSEQWriteDev : TCustomDevRW
    {
        /// <summary>
        /// Its result is checked by the caller through _PutErrorRegAddr(114).
        /// </summary>
        private void Save()
        {
            FLastbRet=FChl.HostChl.NTXPort.WriteInteger(114, 1);
        }
       
        /// <summary>
        /// Write order: file number to 91, step count to 92, link file to 133 and run count to 134,
        /// then each step, then Save. It returns false at the first failed write, leaving LastError
        /// with the file, step and address, and returns true only after every write succeeds.
        /// </summary>
        public bool WriteSEQFile(TSEQFile AFile)
        {
            bool result = false;
            FFileBH = AFile.BH;

            FLastbRet=FChl.HostChl.NTXPort.WriteInteger(91, AFile.BH);
            if (!_PutErrorRegAddr(91)) {
                return result; 
            }

            int xStepCount;
            // An empty file is still sent with one step, because a placeholder step is written
            // below.
            if (AFile.Steps.Count <= 0)
            {
                xStepCount = 1;
            }
            else
            {
                xStepCount = AFile.Steps.Count;
            }


            FLastbRet=FChl.HostChl.NTXPort.WriteInteger(92, xStepCount);
            if (!_PutErrorRegAddr(92)) {
                return result; 
            }

            FLastbRet=FChl.HostChl.NTXPort.WriteInteger(133, AFile.Config.LinkFileBH);
            if (!_PutErrorRegAddr(133)) {
                return result; 
            }

            FLastbRet=FChl.HostChl.NTXPort.WriteInteger(134, AFile.Config.RunCount);
            if (!_PutErrorRegAddr(134)) {
                return result; 
            }

            //----------------------------------
            if (AFile.Steps.Count > 0)
            {
                for (int i = 0; i < AFile.Steps.Count; i++)
                {
                    TSEQStepItem xItem = AFile.Steps[i];
                    FnStep = i + 1;
                    WriteSEQFileStep(xItem, FnStep);
                    // WriteSEQFileStep reports failure through FLastbRet, so the loop checks that
                    // field instead of the return value.
                    if (!FLastbRet) return result;
                }
            }
            else
            {
                // With no steps, a zero-valued placeholder step numbered 1 is written instead.
                FnStep = 1;
                WriteSEQFileStepNone(FnStep);
            }

            Save();
            if (!_PutErrorRegAddr(114)) {
                return result; 
            }

            return true;
        }

        /// <summary>
        /// Writes one step: the step number, the mode, SetValue to a register chosen by mode, the
        /// rates, the on-time and the check band. Each write is checked right away, and the first
        /// failure returns false with FLastbRet false.
        /// </summary>
        private bool WriteSEQFileStep(TSEQStepItem AStep,int AStepBH)
        {
            bool result = false;
            FLastbRet=FChl.HostChl.NTXPort.WriteInteger(93, AStepBH);
            if (!_PutErrorRegAddr(93)) {
                return result; 
            }
            
            FLastbRet=FChl.HostChl.NTXPort.WriteInteger(94, AStep.GetModeFuncToInt());
            if (!_PutErrorRegAddr(94)) {
                return result;
            }

            // CVBH and CVBL share the set-value addresses of CVH and CVL; a mode with no case
            // writes no set value at all.
            switch (AStep.ModeFunc)
            {
                case TSEQ_MF.CCH:
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(97, AStep.SetValue);
                    if (!_PutErrorRegAddr(97)) { return result;}
                    break;
                case TSEQ_MF.CCL:
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(98, AStep.SetValue);
                    if (!_PutErrorRegAddr(98)) return result;
                    break;
                case TSEQ_MF.CVH:
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(95, AStep.SetValue);
                    if (!_PutErrorRegAddr(95)) return result;
                    break;
                case TSEQ_MF.CVL:
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(96, AStep.SetValue);
                    if (!_PutErrorRegAddr(96)) return result;
                    break;
                case TSEQ_MF.CVBH:
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(95, AStep.SetValue);
                    if (!_PutErrorRegAddr(95)) return result;
                    break;
                case TSEQ_MF.CVBL:
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(96, AStep.SetValue);
                    if (!_PutErrorRegAddr(96)) return result;
                    break;
                case TSEQ_MF.CRH:
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(99, AStep.SetValue);
                    if (!_PutErrorRegAddr(99)) return result;
                    break;
                case TSEQ_MF.CRL:
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(100, AStep.SetValue);
                    if (!_PutErrorRegAddr(100)) return result;
                    break;
                case TSEQ_MF.CP:
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(101, AStep.SetValue);
                    if (!_PutErrorRegAddr(101)) return result;
                    break;
            }


            // CV modes send their rates to 104/105 and all other modes to 102/103; a rate at or
            // below zero is not written.
            if (AStep.ModeFunc == TSEQ_MF.CVH || AStep.ModeFunc == TSEQ_MF.CVL ||
              AStep.ModeFunc == TSEQ_MF.CVBH || AStep.ModeFunc == TSEQ_MF.CVBL)
            {
                if (AStep.Rate1 > 0)
                {
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(104, AStep.Rate1);
                    if (!_PutErrorRegAddr(104)) return result;
                }
                if (AStep.Rate2 > 0)
                {
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(105, AStep.Rate2);
                    if (!_PutErrorRegAddr(105)) return result;
                }
            }
            else
            {
                 if (AStep.Rate1 > 0)
                {
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(102, AStep.Rate1);
                    if (!_PutErrorRegAddr(102)) return result;
                 }
                 if (AStep.Rate2 > 0)
                 {
                     FLastbRet=FChl.HostChl.NTXPort.WriteFloat(103, AStep.Rate2);
                     if (!_PutErrorRegAddr(103)) return result;
                 }
            }

            FLastbRet=FChl.HostChl.NTXPort.WriteFloat(113, AStep.OnTime);
            if (!_PutErrorRegAddr(113)) return result;

            // The check kind is always written; min and max follow only for ChkV, ChkA and ChkW,
            // with min sent before max, so OFF writes neither.
            FLastbRet=FChl.HostChl.NTXPort.WriteInteger(106,AStep.GetChkLBInt());
            if (!_PutErrorRegAddr(106)) return result;

            switch(AStep.ChkLB)
            {
                case TSEQ_CheckLB.ChkV:
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(108, AStep.ChkMin);
                    if (!_PutErrorRegAddr(108)) return result;
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(107, AStep.ChkMax);
                    if (!_PutErrorRegAddr(107)) return result;
                    break;
                case TSEQ_CheckLB.ChkA:
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(110, AStep.ChkMin);
                    if (!_PutErrorRegAddr(110)) return result;
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(109, AStep.ChkMax);
                    if (!_PutErrorRegAddr(109)) return result;
                    break;
                case TSEQ_CheckLB.ChkW:
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(112, AStep.ChkMin);
                    if (!_PutErrorRegAddr(112)) return result;
                    FLastbRet=FChl.HostChl.NTXPort.WriteFloat(111, AStep.ChkMax);
                    if (!_PutErrorRegAddr(111)) return result;
                    break;                        
            }

            return true;
        }

        /// <summary>
        /// Placeholder step for an empty file: the step number, mode 0, zeros to 97 and 98, 1 to
        /// 113 and 0 to 106. It returns true without looking at the port results and leaves
        /// FLastbRet as it was.
        /// </summary>
        public bool WriteSEQFileStepNone(int AStepBH)
        {
            FnStep = AStepBH;
            FChl.HostChl.NTXPort.WriteInteger(93, AStepBH);
            FChl.HostChl.NTXPort.WriteInteger(94, 0);
            FChl.HostChl.NTXPort.WriteFloat(97, 0);
            FChl.HostChl.NTXPort.WriteFloat(98, 0);
            FChl.HostChl.NTXPort.WriteFloat(113, 1);
            FChl.HostChl.NTXPort.WriteInteger(106, 0);
            return true;
        }

        /// <summary>
        /// Writes 1 to address 91 and does not check the port result.
        /// </summary>
        public void WriteSEQEnd()
        {
            FChl.HostChl.NTXPort.WriteInteger(91, 1);
        }

    }
}
