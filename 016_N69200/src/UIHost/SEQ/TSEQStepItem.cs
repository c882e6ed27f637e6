/*
 * Stores sequence steps and moves them between memory, XML and CSV. TSEQStepItem is one step: a
 * mode, set value, two rates, on-time, a check type with a min/max range, and a sleep count, plus
 * DT* helpers that format these as text. TSEQFile owns an ordered step list and a TSEQListConfig
 * and reads or writes them under one XML node or one CSV file. TSEQMgr owns a numbered list of
 * TSEQFile objects and saves them all into one XML file per device name. TSEQStepItem.LoadObj must
 * run before DTCheckLB, which indexes the static label array it fills. TCustomDevRW holds a
 * channel page and builds error text carrying the file and step numbers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;

using FenveDor;
using N69200.Host;
using FenveDor.DB;

namespace N69200.UIHost.SEQ
{
    /// <summary>
    /// One sequence step. Every property is a plain auto-property with no validation, so rules such
    /// as ChkMin not above ChkMax are not enforced here. The DT* methods turn these values into
    /// display strings.
    /// </summary>
    internal class TSEQStepItem
    {
        /// <summary>
        /// Mode codes in a fixed order: the high/low pairs for CC, CV, CR and CP, then the four mid
        /// codes. LoadObj fills it, and it is null until then.
        /// </summary>
        public static string[] CAFModeFunctionStr;
        /// <summary>
        /// Labels indexed by the integer value of ChkLB. DTCheckLB reads this array directly, so it
        /// throws NullReferenceException if LoadObj has not run.
        /// </summary>
        public static string[] CAFCheckLBStr;
        /// <summary>
        /// Text codes shared by ConvertMF, ConvertMFText and CAFModeFunctionStr. Changing one
        /// changes how saved text maps back to a mode.
        /// </summary>
        private const string C_CCH = "CCH";
        private const string C_CCM = "CCM";
        private const string C_CCL = "CCL";
        private const string C_CVH = "CVH";
        private const string C_CVM = "CVM";
        private const string C_CVL = "CVL";
        private const string C_CRH = "CRH";
        private const string C_CRM = "CRM";
        private const string C_CRL = "CRL";
        private const string C_CPH = "CPH";
        private const string C_CPM = "CPM";
        private const string C_CPL = "CPL";
        /// <summary>
        /// Rebuilds both static arrays; a second call replaces them with new arrays holding the
        /// same content. CAFCheckLBStr has exactly four entries, so a ChkLB whose integer is
        /// outside 0..3 makes DTCheckLB throw.
        /// </summary>
        public static void LoadObj()
        {
            CAFCheckLBStr = new string[4];
            CAFCheckLBStr[0] = "OFF";
            CAFCheckLBStr[1] = "VOL";
            CAFCheckLBStr[2] = "CUR";
            CAFCheckLBStr[3] = "POW";

            CAFModeFunctionStr = new string[12] { C_CCH, C_CCL, C_CVH, C_CVL, C_CRH, C_CRL, C_CPH, C_CPL, C_CCM, C_CVM, C_CRM, C_CPM };
        }

        /// <summary>
        /// Maps a code text back to the enum using ordinal, case-sensitive comparisons. Any unknown
        /// text, such as an empty string or "cch", falls through to the CCH default without being
        /// reported. A null argument throws NullReferenceException because Equals is called on it.
        /// </summary>
        public static  TSEQ_MF ConvertMF(string AMFStr)
        {
            TSEQ_MF t = TSEQ_MF.CCH;
            if (AMFStr.Equals(C_CCH))
            {
                t = TSEQ_MF.CCH;
            }
            else if (AMFStr.Equals(C_CCM))
            {
                t = TSEQ_MF.CCM;
            }
            else if (AMFStr.Equals(C_CCL))
            {
                t = TSEQ_MF.CCL;
            }
            else if (AMFStr.Equals(C_CVH))
            {
                t = TSEQ_MF.CVH;
            }
            else if (AMFStr.Equals(C_CVM))
            {
                t = TSEQ_MF.CVM;
            }
            else if (AMFStr.Equals(C_CVL))
            {
                t = TSEQ_MF.CVL;
            }
            else if (AMFStr.Equals(C_CRH))
            {
                t = TSEQ_MF.CRH;
            }
            else if (AMFStr.Equals(C_CRM))
            {
                t = TSEQ_MF.CRM;
            }
            else if (AMFStr.Equals(C_CRL))
            {
                t = TSEQ_MF.CRL;
            }
            else if (AMFStr.Equals(C_CPH))
            {
                t = TSEQ_MF.CPH;
            }
            else if (AMFStr.Equals(C_CPM))
            {
                t = TSEQ_MF.CPM;
            }
            else if (AMFStr.Equals(C_CPL))
            {
                t = TSEQ_MF.CPL;
            }

            return t;
        }

        /// <summary>
        /// Inverse of ConvertMF for the twelve listed modes. Enum values with no case here, such as
        /// CVBH and CVBL (which GetValueDW does handle), give an empty string. ConvertMF then turns
        /// that empty string into CCH.
        /// </summary>
        public static string ConvertMFText(TSEQ_MF AValue)
        {
            string sText = "";
            switch (AValue)
            {
                case TSEQ_MF.CCH:
                    sText = C_CCH;
                    break;

                case TSEQ_MF.CCM:
                    sText = C_CCM;
                    break;

                case TSEQ_MF.CCL:
                    sText = C_CCL;
                    break;

                case TSEQ_MF.CVH:
                    sText = C_CVH;
                    break;

                case TSEQ_MF.CVM:
                    sText = C_CVM;
                    break;

                case TSEQ_MF.CVL:
                    sText = C_CVL;
                    break;

                case TSEQ_MF.CRH:
                    sText = C_CRH;
                    break;

                case TSEQ_MF.CRM:
                    sText = C_CRM;
                    break;

                case TSEQ_MF.CRL:
                    sText = C_CRL;
                    break;

                case TSEQ_MF.CPH:
                    sText = C_CPH;
                    break;

                case TSEQ_MF.CPM:
                    sText = C_CPM;
                    break;

                case TSEQ_MF.CPL:
                    sText = C_CPL;
                    break;
            }
            return sText;
        }

        /// <summary>
        /// Stored in XML and CSV as its integer value, so the enum numbering is part of the file
        /// format.
        /// </summary>
        public TSEQ_MF ModeFunc
        { get; set; }

        public double SetValue
        { get; set; }

        public double Rate1
        { get; set; }

        public double Rate2
        { get; set; }

        public double OnTime
        { get; set; }

        public TSEQ_CheckLB ChkLB
        { get; set; }

        public double ChkMin
        { get; set; }

        public double ChkMax
        { get; set; }

        /// <summary>
        /// DTSleep shows this only for CV modes, but it is saved and loaded for every mode.
        /// </summary>
        public int CVSleep
        { get; set; }

        public string DTModeFunc()
        {
            return ConvertMFText(ModeFunc);
        }

        /// <summary>
        /// Gives the value followed by the unit caption for the mode. SetValue.ToString uses the
        /// current culture, so the decimal separator can differ between machines.
        /// </summary>
        public string DTValue()
        {
            return SetValue.ToString() + GetValueDW();
        }

        /// <summary>
        /// Only the three CV codes count here. CVBH and CVBL do not, so DTRate still formats rates
        /// for them and DTSleep returns empty.
        /// </summary>
        public bool IsCV()
        {
           return ( ModeFunc == TSEQ_MF.CVH || ModeFunc == TSEQ_MF.CVM || ModeFunc == TSEQ_MF.CVL );
        }

        /// <summary>
        /// Returns empty for CV modes. Otherwise it gives both rates separated by "; ", using "---"
        /// for a rate that is zero or negative. Example: Rate1 = 0.5 and Rate2 = 0 in a CC mode
        /// give "0.5" plus the rate unit, then "; ---".
        /// </summary>
        public string DTRate()
        {
            string sText = "";

            if (IsCV() == true)
            { return sText; }

            StringBuilder sb = new StringBuilder();
            if (Rate1 <= 0.0)
            {
                sb.Append("---");
            }
            else
            {
                sb.Append(Rate1.ToString());
                sb.Append(GetRateDW());
            } 
            sb.Append("; ");

            if (Rate2 <= 0.0)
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

        /// <summary>
        /// CV modes show the sleep count; all other modes show nothing, even when CVSleep is
        /// non-zero.
        /// </summary>
        public string DTSleep()
        {
            if (IsCV() == true)
            { return CVSleep.ToString(); }
            return "";
        }

        public string DTOnTime()
        {
            return OnTime.ToString();
        }

        /// <summary>
        /// Builds the check-column text from the label in CAFCheckLBStr. Index 0 gives the label
        /// alone; a higher index appends ";min~max" and a unit chosen by ChkLB. Example: index 1
        /// with ChkMin 2 and ChkMax 5 gives "VOL;2~5" followed by any matching unit.
        /// </summary>
        public string DTCheckLB()
        {
            int idx;
            string sText;
            string sText2 = "";
            string sDW = "";

            idx = (int)ChkLB;
            sText = CAFCheckLBStr[idx];

            // A ChkLB that matches none of the three switch cases leaves sDW empty, so the range
            // is shown without a unit.
            if (idx > 0)
            {
                switch (ChkLB)
                {
                    case TSEQ_CheckLB.ChkV:
                        sDW = "[V]".PutReplaceDWCaption("");
                        break;
                    case TSEQ_CheckLB.ChkA:
                        sDW = "[A]".PutReplaceDWCaption("");
                        break;
                    case TSEQ_CheckLB.ChkW:
                        sDW = "[W]".PutReplaceDWCaption("");
                        break;
                }

                StringBuilder sb2 = new StringBuilder();
                sb2.Append(";");
                sb2.Append(ChkMin.ToString());
                sb2.Append("~");
                sb2.Append(ChkMax.ToString());
                sb2.Append(sDW);

                sText2 = sb2.ToString();
            }

            return sText + sText2;
        }

        /// <summary>
        /// Copies all nine step values from ASource. ASource must not be null.
        /// </summary>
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
            CVSleep = ASource.CVSleep;
        }


        /// <summary>
        /// Reads or writes the step as attributes of ANode, using the same attribute names in both
        /// directions, so renaming one breaks existing files. Enum fields are stored as integers
        /// and cast back without a range check.
        /// </summary>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            string S1 = "ModeFunc";
            string S2 = "SetValue";
            string S2A = "Rate1";
            string S3 = "Rate2";
            string S4 = "OnTime";
            string S4A = "CVSleep";

            string S5 = "ChkLB";
            string S6 = "ChkMin";
            string S7 = "ChkMax";

            int LB = 0;

            if (ARead)
            {
                // A missing ModeFunc, CVSleep or ChkLB attribute resets that field to 0. The float
                // fields instead use their current value as the default.
                LB = ANode.ReadAttributeInteger(S1, 0);
                ModeFunc = (TSEQ_MF)LB;

                SetValue = ANode.ReadAttributeFloat(S2, SetValue);
                Rate1 = ANode.ReadAttributeFloat(S2A, Rate1);
                Rate2 = ANode.ReadAttributeFloat(S3, Rate2);
                OnTime = ANode.ReadAttributeFloat(S4, OnTime);
                CVSleep = ANode.ReadAttributeInteger(S4A, 0);

                LB = ANode.ReadAttributeInteger(S5, 0);
                ChkLB = (TSEQ_CheckLB)LB;
                ChkMin = ANode.ReadAttributeFloat(S6, ChkMin);
                ChkMax = ANode.ReadAttributeFloat(S7, ChkMax);

            }
            else
            {
                ANode.WriteAttributeInteger(S1, (int)ModeFunc);
                ANode.WriteAttributeFloat(S2, SetValue);
                ANode.WriteAttributeFloat(S2A, Rate1);
                ANode.WriteAttributeFloat(S3, Rate2);
                ANode.WriteAttributeFloat(S4, OnTime);
                ANode.WriteAttributeInteger(S4A, CVSleep);

                ANode.WriteAttributeInteger(S5, (int)ChkLB);
                ANode.WriteAttributeFloat(S6, ChkMin);
                ANode.WriteAttributeFloat(S7, ChkMax);
            }

        }

        /// <summary>
        /// Chooses the unit caption for SetValue by the letter after C: CC gives [A], CV and CVB
        /// give [V], CR gives [R] and CP gives [W]. A mode not listed gives an empty string before
        /// it is passed through PutReplaceDWCaption.
        /// </summary>
        public string GetValueDW()
        {
            string sDW = "";
            switch (ModeFunc)
            {
                case TSEQ_MF.CCH:
                    sDW = "[A]";
                    break;

                case TSEQ_MF.CCL:
                    sDW = "[A]";
                    break;

                case TSEQ_MF.CCM:
                    sDW = "[A]";
                    break;


                case TSEQ_MF.CVH:
                    sDW = "[V]";
                    break;

                case TSEQ_MF.CVL:
                    sDW = "[V]";
                    break;

                case TSEQ_MF.CVBH:
                    sDW = "[V]";
                    break;

                case TSEQ_MF.CVBL:
                    sDW = "[V]";
                    break;

                case TSEQ_MF.CVM:
                    sDW = "[V]";
                    break;

                case TSEQ_MF.CRH:
                    sDW = "[R]";
                    break;

                case TSEQ_MF.CRL:
                    sDW = "[R]";
                    break;

                case TSEQ_MF.CRM:
                    sDW = "[R]";
                    break;

                case TSEQ_MF.CPH:
                    sDW = "[W]";
                    break;

                case TSEQ_MF.CPL:
                    sDW = "[W]";
                    break;

                case TSEQ_MF.CPM:
                    sDW = "[W]";
                    break;

            }

            return sDW.PutReplaceDWCaption("");

        }

        /// <summary>
        /// Chooses the unit caption for the rates. CVH, CVL, CVBH and CVBL use "[V]/[TMS]"; every
        /// other case, and any mode not listed, uses "[A]/[TMS]".
        /// </summary>
        private string GetRateDW()
        {
            switch (ModeFunc)
            {
                case TSEQ_MF.CCH:
                    return "[A]/[TMS]".PutReplaceDWCaption("");

                case TSEQ_MF.CCL:
                    return "[A]/[TMS]".PutReplaceDWCaption("");

                case TSEQ_MF.CCM:
                    return "[A]/[TMS]".PutReplaceDWCaption("");

                case TSEQ_MF.CVH:
                    return "[V]/[TMS]".PutReplaceDWCaption("");

                case TSEQ_MF.CVL:
                    return "[V]/[TMS]".PutReplaceDWCaption("");

                case TSEQ_MF.CVBH:
                    return "[V]/[TMS]".PutReplaceDWCaption("");

                case TSEQ_MF.CVBL:
                    return "[V]/[TMS]".PutReplaceDWCaption("");

                case TSEQ_MF.CVM:
                    return "[A]/[TMS]".PutReplaceDWCaption("");

                case TSEQ_MF.CRH:
                    return "[A]/[TMS]".PutReplaceDWCaption("");

                case TSEQ_MF.CRL:
                    return "[A]/[TMS]".PutReplaceDWCaption("");

                case TSEQ_MF.CRM:
                    return "[A]/[TMS]".PutReplaceDWCaption("");

                case TSEQ_MF.CPH:
                    return "[A]/[TMS]".PutReplaceDWCaption("");

                case TSEQ_MF.CPL:
                    return "[A]/[TMS]".PutReplaceDWCaption("");

                case TSEQ_MF.CPM:
                    return "[A]/[TMS]".PutReplaceDWCaption("");
            }

            return "[A]/[TMS]".PutReplaceDWCaption("");
        }

        /// <summary>
        /// Integer forms written as CSV cell values by TSEQFile.SaveCSVFile.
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


    #region "TSEQISteptemList"

    /// <summary>
    /// Plain list of steps. Its order is the saved order and gives the index in each ItemN node
    /// name.
    /// </summary>
    internal class TSEQISteptemList:List<TSEQStepItem>
    {

    }


    #endregion



    /// <summary>
    /// Per-file settings saved under the NConfig node.
    /// </summary>
    internal class TSEQListConfig
    {
        public TSEQListConfig()
        {
            // RunCount starts at 1, so a file loaded without a RunCount attribute keeps 1.
            // LinkFileBH starts at 0.
            RunCount = 1;
        }

        public int RunCount
        { get; set; }

        public int LinkFileBH
        {
            get;
            set;

        }

        public void Assign(TSEQListConfig ASource)
        {
            RunCount = ASource.RunCount;
            LinkFileBH = ASource.LinkFileBH; 
        }

        /// <summary>
        /// On read, both attributes default to the current values, so a missing attribute leaves
        /// that field unchanged.
        /// </summary>
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            string S1 = "RunCount";
            string S2 = "LinkFileBH";

            if (ARead)
            {

                RunCount = ANode.ReadAttributeInteger(S1, RunCount);
                LinkFileBH = ANode.ReadAttributeInteger(S2, LinkFileBH);
            }
            else
            {
                ANode.WriteAttributeInteger(S1, RunCount);
                ANode.WriteAttributeInteger(S2, LinkFileBH);

            }
           
        }



    }




    /// <summary>
    /// A numbered sequence file holding its steps, its config and a change flag. TSEQMgr sets BH,
    /// and MgrXMLNode does not write it.
    /// </summary>
    internal class TSEQFile
    {


        public static string FFileFlag = LangMRs.TSEQFile_FileName;
        /// <summary>
        /// Set only by DoChanged and cleared only by ClearChanged. Adding, deleting or loading
        /// steps does not touch it.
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
        /// On read, replaces the steps with Item0..ItemN-1 from NSEQList, where N is its XMCount,
        /// then loads NConfig. On write, creates both nodes in the same layout.
        /// </summary>
        public void MgrXMLNode(TMyXmlNode ANode, bool ARead)
        {

            if (ARead == true)
            {

                #region "ReadData"

                TMyXmlNode j0;
                // Steps are cleared even when NSEQList is missing, so a node without it loads as
                // an empty file.
                ClearItems();
                j0 = ANode.FindNode("NSEQList");
                if (j0 != null)
                {
                    int LCount = j0.ReadAttributeInteger("XMCount", 0);
                    for (int xI = 0; xI < LCount; xI++)
                    {
                        TMyXmlNode j1;
                        // A missing ItemN node is skipped, so the list can end up shorter than
                        // XMCount and later items shift down. Example: XMCount 3 with only Item0
                        // and Item2 gives two steps.
                        j1 = j0.FindNode("Item" + xI.ToString());
                        if (j1 != null)
                        {
                            TSEQStepItem rItem = new TSEQStepItem();
                            rItem.MgrXML(j1, true);
                            FList.Add(rItem);
                        }
                    }
                }

                // If NConfig is missing, FConfig keeps its current values instead of being reset.
                j0 = ANode.FindNode("NConfig");
                if (j0 != null)
                {
                    FConfig.MgrXML(j0, true);
                }

                #endregion "ReadData"

            }
            else
            {
                #region "WriteData"
                TMyXmlNode j0;
                j0 = ANode.NodeNew("NSEQList");
                // XMCount must match the Item nodes written below, because the reader loops by
                // this count.
                j0.WriteAttributeInteger("XMCount", FList.Count);
                for (int xI = 0; xI < FList.Count; xI++)
                {
                    TMyXmlNode j1;
                    j1 = j0.NodeNew("Item" + xI.ToString());
                    FList[xI].MgrXML(j1, false);
                }


                j0 = ANode.NodeNew("NConfig");
                FConfig.MgrXML(j0, false);


                #endregion "WriteData"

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
        /// Indexes out of range are ignored instead of throwing.
        /// </summary>
        public void DeleteItem(int AIndex)
        {
            if (AIndex < 0)
            { return; }

            if (AIndex >= FList.Count)
            { return; }

            FList.RemoveAt(AIndex);
        }

        /// <summary>
        /// Removes the first entry equal to AItem; TSEQStepItem does not override Equals, so this
        /// compares references. Does nothing if AItem is absent.
        /// </summary>
        public void DeleteItem2(TSEQStepItem AItem)
        {
            FList.Remove(AItem);
        }

        /// <summary>
        /// Creates a blank step and appends it when AIndex is negative, or inserts it at AIndex
        /// otherwise. An AIndex above Count throws ArgumentOutOfRangeException from List.Insert.
        /// </summary>
        public TSEQStepItem AddItem(int AIndex = -1)
        {
            TSEQStepItem kNew = new TSEQStepItem();

            if (AIndex < 0)
            {
                FList.Add(kNew);
            }
            else
            {
                FList.Insert(AIndex, kNew);
            }

            return kNew;
        }

        public void AddItem(TSEQStepItem AItem)
        {
            FList.Add(AItem);
        }

        public bool IsChanged
        {
            get { return FIsChanged; }
        }

        public int BH
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes made through it act on this file directly.
        /// </summary>
        public TSEQISteptemList Steps
        {
            get { return FList; }
        }

        public TSEQListConfig Config
        {
            get { return FConfig; }
        }


        /// <summary>
        /// Replaces the steps with rows from a CSV file, read by column position in the same order
        /// as the C_CSVCol constants used by SaveCSVFile. The list is cleared before the existence
        /// check, so a missing file leaves this file with no steps. Config is neither read nor
        /// changed.
        /// </summary>
        public void LoadCSVFile(string AFileName)
        {
            FList.Clear();
            if (File.Exists(AFileName) == false)
            { return; }

            DataTable kData = TCSVFile.OpenFile(AFileName, true);


            
                // At most 50 rows are loaded and extra rows are dropped without notice. Example: a
                // 60-row file gives 50 steps.
                int xFix = 50;
                for (int FRow = 0; FRow < kData.Rows.Count; FRow++)
                {
                    if (FList.Count >= xFix)
                    {  break;}

                    DataRow kRow = kData.Rows[FRow];
                    TField kField = new TField(kData.Rows[FRow]);
                    TSEQStepItem kITEM = new TSEQStepItem();

                    #region "CSV Read"
                    // Enum columns are cast from integers without a range check.
                    kITEM.ModeFunc = (TSEQ_MF)(kField.DBAsInteger(0));
                    kITEM.SetValue = kField.DBAsFloat(1);
                    kITEM.OnTime = kField.DBAsFloat(2);
                    kITEM.Rate1 = kField.DBAsFloat(3);
                    kITEM.Rate2 = kField.DBAsFloat(4);
                    kITEM.ChkLB = (TSEQ_CheckLB)(kField.DBAsInteger(5));
                    kITEM.ChkMin = kField.DBAsFloat(6);
                    kITEM.ChkMax = kField.DBAsFloat(7);
                    kITEM.CVSleep = kField.DBAsInteger(8);
                    #endregion "CSV Read"


                    FList.Add(kITEM);
                }

        }

        /// <summary>
        /// Column positions used by SaveCSVFile. LoadCSVFile uses the same positions as literal
        /// numbers, so both must change together.
        /// </summary>
        private const int C_CSVCol_ModeFun_n = 0;
        private const int C_CSVCol_SetValue_n = 1;
        private const int C_CSVCol_OnTime_n = 2;
        private const int C_CSVCol_Rate1_n = 3;
        private const int C_CSVCol_Rate2_n = 4;
        private const int C_CSVCol_ChkLB_n = 5;
        private const int C_CSVCol_ChkValueMin_n = 6;
        private const int C_CSVCol_ChkValueMax_n = 7;
        private const int C_CSVCol_CVSleep_n = 8;

        /// <summary>
        /// Writes one row per step. The header texts come from localized resource strings, while
        /// LoadCSVFile reads by column number, not by header name.
        /// </summary>
        public void SaveCSVFile(string AFileName)
        {
            DataTable kData = new DataTable("CSVList");
            kData.Columns.Add(LangMRs.FrameSEQStepEditor_Col_ModeFunc, typeof(int));
            kData.Columns.Add(LangMRs.FrameSEQStepEditor_Col_SetValue, typeof(double));
            kData.Columns.Add(LangMRs.FrameSEQStepEditor_Col_OnTime, typeof(double));
            kData.Columns.Add(LangMRs.FrameSEQStepEditor_Col_SlopeH, typeof(double));
            kData.Columns.Add(LangMRs.FrameSEQStepEditor_Col_SlopeL, typeof(double));
            kData.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CheckLB, typeof(int));
            kData.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CheckMin, typeof(double));
            kData.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CheckMax, typeof(double));
            kData.Columns.Add(LangMRs.FrameSEQStepEditor_Col_CVSleep, typeof(int));


            for (int xI = 0; xI < FList.Count; xI++)
            {
                TSEQStepItem xItem = FList[xI];
                DataRow kRow = kData.NewRow();
                kRow[C_CSVCol_ModeFun_n] = xItem.GetModeFuncToInt();
                kRow[C_CSVCol_SetValue_n] = xItem.SetValue;
                kRow[C_CSVCol_OnTime_n] = xItem.OnTime;
                kRow[C_CSVCol_Rate1_n] = xItem.Rate1;
                kRow[C_CSVCol_Rate2_n] = xItem.Rate2;
                kRow[C_CSVCol_ChkLB_n] = xItem.GetChkLBInt();
                kRow[C_CSVCol_ChkValueMin_n] = xItem.ChkMin;
                kRow[C_CSVCol_ChkValueMax_n] = xItem.ChkMax;
                kRow[C_CSVCol_CVSleep_n] = xItem.CVSleep;
                kData.Rows.Add(kRow);
            }

            TCSVFile.SaveFile(kData, AFileName, true);
        }
    }

    internal class TSEQFileList:List<TSEQFile>
    {

    }





    /// <summary>
    /// Holds the numbered TSEQFile list for one device and saves it to a single XML file whose Head
    /// node carries a fixed marker.
    /// </summary>
    internal class TSEQMgr
    {
        private TSEQFileList FList;
        private TChlPageList FChlList;
        /// <summary>
        /// Marker written to Head/FileLB. LoadFormXMLFile rejects files whose marker differs.
        /// </summary>
        private const string CSEQFile_StrFlag = "N69200_SEQFile";

        public TSEQMgr()
        {
            FList = new TSEQFileList();
            FChlList = new TChlPageList();


            for (int xI = 0; xI < FileCount; xI++)
            {
                TSEQFile kItem = new TSEQFile();
                kItem.BH = xI + 1;
                FList.Add(kItem);
            }

        }

        /// <summary>
        /// Clears only the channel list; the file list is left as it is.
        /// </summary>
        public void Free()
        {
            FChlList.Clear();


        }

        public int FileCount
        {
            get { return FList.Count; }
        }

        public TSEQFileList List
        {
            get { return FList; }
        }

        public TChlPageList ChlList
        {
            get { return FChlList; }
        }

        /// <summary>
        /// Returns the first channel page, so the channel list must hold at least one page.
        /// </summary>
        public TChlPage ChlDefault
        {
            get { return FChlList[0];  }
        }


        /// <summary>
        /// Builds the per-device XML path and creates the SEQFile folder if it is missing. Example:
        /// device name "D1" gives the app path plus "SEQFile\Chl_D1.xml".
        /// </summary>
        private string GetChlSEQFileName(string ADevName)
        {
            string sPath = PublicSys.afxGetAppPath() + "SEQFile";
            if( Directory.Exists( sPath) == false )
            {
                Directory.CreateDirectory(sPath);
            }
            // Adds the separator only when it is missing, so the file name is not joined directly
            // to the folder name.
            if( sPath[sPath.Length-1 ] != '\\' )
            { sPath = sPath + "\\"; }

            sPath = sPath + string.Format("Chl_{0}.xml", ADevName);

            return sPath;
        }




        /// <summary>
        /// 重新创建文件列表
        /// </summary>
        public void ReCreateList(int ACount)
        {
            // The same count changes nothing. Growing appends new empty files and renumbers BH as
            // 1..N for every file; shrinking removes files from the end. Example: going from 2
            // files to 4 gives BH 1,2,3,4, and going from 4 to 2 keeps the first two. ACount must
            // not be negative, or RemoveAt throws.
            if (ACount == FList.Count)
            { return; }

            int xCha;
            int xI;

            if (ACount > FList.Count)
            {
                xCha = ACount - FList.Count;
                for (xI = 0; xI < xCha; xI++)
                {
                    TSEQFile kItem = new TSEQFile();
                    FList.Add(kItem);
                }

                for (xI = 0; xI < FList.Count; xI++)
                {
                    FList[xI].BH = xI + 1;
                }
            }
            else
            {
                xI = ACount;
                // Removing at the same index each time works because the following files shift
                // down into that slot.
                while (xI < FList.Count)
                {
                    FList.RemoveAt(xI);
                }

            }
        }

        /// <summary>
        /// Loads the whole file set. Returns -1 when the file is missing, -2 when Head or its
        /// marker is absent or wrong, and 1 otherwise. On -1 or -2 the current list is left
        /// untouched. Each section is checked for presence, so a partial file loads the sections it
        /// contains.
        /// </summary>
        public int LoadFormXMLFile(string AFileName)
        {

            if (File.Exists(AFileName) == false)
            {
                return -1;
            }

            #region "入档解析"

            TMyNativeXML kKmyXml = new TMyNativeXML(false);
            kKmyXml.LoadFile(AFileName);
            TMyXmlNode kRoot = kKmyXml.Root;

            TMyXmlNode j0;
            j0 = kRoot.FindNode("Head");
            if (j0 == null)
            {
                return -2;
            }
            if (j0.ReadString("FileLB", "") != CSEQFile_StrFlag)
            {
                return -2;
            }


            j0 = kRoot.FindNode("NFileConfig");
            if (j0 != null)
            {
                // A missing FileCount keeps the current count, so ReCreateList then does nothing.
                int LCount = (int)j0.ReadAttributeInteger("FileCount", FileCount);
                ReCreateList(LCount);
            }


            j0 = kRoot.FindNode("NFileList");
            if (j0 != null)
            {
                // NFileList replaces what NFileConfig built: the list is rebuilt as ItemCount new
                // files. A missing NFileN node leaves that file's BH at 0.
                FList.Clear();
                int LCount = j0.ReadAttributeInteger("ItemCount", FList.Count);
                for (int xI = 0; xI < LCount; xI++)
                {
                    TSEQFile kItem = new TSEQFile();
                    TMyXmlNode j1 = j0.FindNode(string.Format("NFile{0}", xI));
                    if (j1 != null)
                    {
                        kItem.BH = j1.ReadAttributeInteger("NBH", 0);
                    }

                    FList.Add(kItem);
                }
            }

            // Data node Fi is matched to the list by position. A missing Fi node leaves that file
            // as the steps above left it.
            j0 = kRoot.FindNode("NData");
            if (j0 != null)
            {
                for (int xI = 0; xI < FList.Count; xI++)
                {
                    TMyXmlNode j1 = j0.FindNode(string.Format("F{0}", xI));
                    if (j1 != null)
                    {
                        FList[xI].MgrXMLNode(j1, true);
                    }
                }
            }

            #endregion "入档解析"

            return 1;
            
        }

        /// <summary>
        /// Writes Head, NFileConfig, NFileList and NData in that order, and returns 1 after
        /// SaveFile once a non-empty name is given. NBH is written as position + 1, not the stored
        /// BH, so a reload renumbers the files 1..N. The NData ItemCount is written but
        /// LoadFormXMLFile does not read it.
        /// </summary>
        public int SaveToXMLFile(string AFileName)
        {
            if (string.IsNullOrEmpty(AFileName))
            { return -1; }

            TMyNativeXML kKmyXml = new TMyNativeXML(true);
            TMyXmlNode kRoot = kKmyXml.Root;

            TMyXmlNode j0;
            j0 = kRoot.NodeNew("Head");
            j0.WriteString("FileLB", CSEQFile_StrFlag);


            j0 = kRoot.NodeNew("NFileConfig");
            j0.WriteAttributeInteger("FileCount", FileCount);

            j0 = kRoot.NodeNew("NFileList");
            j0.WriteAttributeInteger("ItemCount", FList.Count);
            for (int xI = 0; xI < FList.Count; xI++)
            {
                TMyXmlNode j1 = j0.NodeNew(string.Format("NFile{0}", xI));
                j1.WriteAttributeInteger("NBH", (int)(xI + 1));
            }

            j0 = kRoot.NodeNew("NData");
            j0.WriteAttributeInteger("ItemCount", FileCount);
            for (int xI = 0; xI < FList.Count; xI++)
            {
                TMyXmlNode j1 = j0.NodeNew(string.Format("F{0}", xI));
                FList[xI].MgrXMLNode(j1, false);

            }

            kKmyXml.SaveFile( AFileName );
            return 1;

        }


        /// <summary>
        /// Loads the device's file and ignores the result code. When the load leaves no files, it
        /// creates four empty files numbered 1..4. Example: with no saved file and an empty list,
        /// the device gets four files.
        /// </summary>
        public void LoadFormChl(string ADevName)
        {
            LoadFormXMLFile( GetChlSEQFileName(ADevName) );
            if (FList.Count <= 0)
            {
                ReCreateList(4);
            }

        }

        /// <summary>
        /// Saves to the same per-device path that LoadFormChl reads and ignores the result code.
        /// </summary>
        public void SaveToChl(string ADevName)
        {

            SaveToXMLFile(GetChlSEQFileName(ADevName));
        }

    }



    /// <summary>
    /// Base class that holds a channel page set by PutChl, plus the current file and step numbers
    /// used in error text.
    /// </summary>
    internal class TCustomDevRW
    {
        protected TChlPage FChl;
        protected int FnStep;
        protected int FFileBH;

        /// <summary>
        /// This class never sets FLastbRet; both message helpers return it unchanged.
        /// </summary>
        protected bool FLastbRet;
        protected string FLastError;

        /// <summary>
        /// Stores the message in FLastError after a line with the file number. Returns FLastbRet
        /// rather than a fixed value.
        /// </summary>
        protected bool ChkFileInfo(string AMsg)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(CPub.LangV2.CommonRs.C_SEQ_FileW + FFileBH.ToString());
            sb.AppendLine(AMsg);
            FLastError = sb.ToString();
            return FLastbRet;
        }

        /// <summary>
        /// Like ChkFileInfo but adds a line with the step number. FFileBH and FnStep must be set
        /// before the call, or the text shows old numbers.
        /// </summary>
        protected bool ChkStepInfo(string AMsg)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(CPub.LangV2.CommonRs.C_SEQ_FileW + FFileBH.ToString() );
            sb.AppendLine(CPub.LangV2.CommonRs.C_SEQ_StepW + FnStep.ToString());
            sb.AppendLine(AMsg);
            FLastError = sb.ToString();
            return FLastbRet;
        }


        public void PutChl(TChlPage AChl)
        {
            FChl = AChl;
        }


        public string LastError
        {
            get { return FLastError; }
        }
    }


}
