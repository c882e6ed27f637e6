/*
 * Holds one SEQ sequence in memory and moves its steps to and from a CSV file. TSEQFile owns the
 * step list, a TSEQListConfig with the run count, and the file number BH. LoadCSVFile and
 * SaveCSVFile share the column constants, so a saved file reads back field for field. The run
 * count and BH are not part of the CSV: FormMgrSEQ keeps the run count in the channel's register
 * values, and BH keeps its default unless a caller sets it.
 */
using System;
using System.IO;
using FenveDor;
using N6140.APIInstrument;

namespace N6140.UIHost.SEQ
{
    // 序列文件的额外配置
    class TSEQListConfig
    {
        /// <summary>
        /// RunCount defaults to 1, so a new file still runs once.
        /// </summary>
        public TSEQListConfig()
        {
            RunCount = 1;
        }

        /// <summary>
        /// Number of runs of the whole step list. FormSEQStart.WriteSEQ sends it as the loop count.
        /// </summary>
        public int RunCount { get; set; }   // 循环次数
    }

    // TSEQFile 对象: SEQ一个盘的信息
    class TSEQFile
    {
        /// <summary>
        /// Set by DoChanged. Loading and saving leave it as it is.
        /// </summary>
        bool FIsChanged;
        TSEQListConfig FConfig;
        TSEQStepItemList FList;

        /// <summary>
        /// Column positions shared by LoadCSVFile and SaveCSVFile.
        /// </summary>
        const int C_CSVCol_ModeFun_n = 0;
        const int C_CSVCol_Range_n = 1;
        const int C_CSVCol_SetValue_n = 2;
        const int C_CSVCol_Rate1_n = 3;
        const int C_CSVCol_Rate2_n = 4;
        const int C_CSVCol_RangeTwo_n = 5;
        const int C_CSVCol_OnTime_n = 6;
        const int C_CSVCol_ChkLB_n = 7;
        const int C_CSVCol_ChkValueMin_n = 8;
        const int C_CSVCol_ChkValueMax_n = 9;
        const int C_CSVCol_ChkErrDo_n = 10;

        public TSEQFile()
        {
            FList = new TSEQStepItemList();
            FConfig = new TSEQListConfig();
            // BH starts at 1 and is the first value FormSEQStart.WriteSEQ sends, as the file
            // number.
            BH = 1;
        }

        public int BH { get; set; }             //本盘的文件号

        public TSEQStepItemList Steps
        {
            get { return FList; }
        }

        public TSEQListConfig Config
        {
            get { return FConfig; }
        }

        public bool IsChanged
        {
            get { return FIsChanged; }
        }

        //通知本文件存在变化
        public void DoChanged()
        {
            FIsChanged = true;
        }

        public void ClearItems()
        {
            FList.Clear();
        }

        public void DeleteItem2(TSEQStepItem AItem)
        {
            // List.Remove matches by Equals, which here is reference identity because the class
            // does not override it. Nothing happens when the item is absent.
            FList.Remove(AItem);
        }

        //增加一个新的流程项目, at AIndex or at the end when AIndex is negative
        public TSEQStepItem AddItem(int AIndex = -1)
        {
            TSEQStepItem lItem = new TSEQStepItem();
            // AIndex 0 puts the new step first. An index above Count makes List.Insert throw
            // ArgumentOutOfRangeException.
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

        public void AddItem(TSEQStepItem AItem)
        {
            FList.Add(AItem);
        }

        /// <summary>
        /// Replaces the steps with the file's rows, at most SEQStepNum_Max; a missing file leaves
        /// no steps.
        /// </summary>
        public void LoadCSVFile(string AFileName)
        {
            FList.Clear();
            if (!File.Exists(AFileName))
                return;
            // Each row's fields are then read by the C_CSVCol_ indices, not by header name.
            System.Data.DataTable lData = TCSVFile.OpenFile(AFileName, true);
            for (int i = 0; i < lData.Rows.Count; i++)
            {
                // The check runs before each add, so the list stops at exactly SEQStepNum_Max
                // steps.
                if (FList.Count >= NAPIConst.SEQStepNum_Max)
                {
                    break;
                }
                FenveDor.DB.TField lFld = new FenveDor.DB.TField(lData.Rows[i]);
                TSEQStepItem item = new TSEQStepItem();
                item.ModeFunc = (TSEQ_MF)lFld.DBAsInteger(C_CSVCol_ModeFun_n);
                item.Range = lFld.DBAsInteger(C_CSVCol_Range_n);
                item.SetValue = lFld.DBAsFloat(C_CSVCol_SetValue_n);
                item.Rate1 = lFld.DBAsFloat(C_CSVCol_Rate1_n);
                item.Rate2 = lFld.DBAsFloat(C_CSVCol_Rate2_n);
                item.RangeTwo = lFld.DBAsInteger(C_CSVCol_RangeTwo_n);
                item.OnTime = lFld.DBAsFloat(C_CSVCol_OnTime_n);
                item.ChkLB = (TSEQ_CheckLB)lFld.DBAsInteger(C_CSVCol_ChkLB_n);
                item.ChkMin = lFld.DBAsFloat(C_CSVCol_ChkValueMin_n);
                item.ChkMax = lFld.DBAsFloat(C_CSVCol_ChkValueMax_n);
                item.CheckErrDo = lFld.DBAsInteger(C_CSVCol_ChkErrDo_n);
                FList.Add(item);
            }
        }

        /// <summary>
        /// Writes each step as one row, in list order. An empty list gives a table with columns but
        /// no rows.
        /// </summary>
        public void SaveCSVFile(string AFileName)
        {
            System.Data.DataTable lData = new System.Data.DataTable("CSVList");
            // Columns are added in the same order as the C_CSVCol_ indices 0 to 10. Reordering one
            // without the other shifts every field after the change.
            lData.Columns.Add("功能", typeof(int));
            lData.Columns.Add("设定量程", typeof(int));
            lData.Columns.Add("设定值", typeof(double));
            lData.Columns.Add("上升斜率", typeof(double));
            lData.Columns.Add("下降斜率", typeof(double));
            lData.Columns.Add("回显量程", typeof(int));
            lData.Columns.Add("单步延时", typeof(double));
            lData.Columns.Add("检查内容", typeof(int));
            lData.Columns.Add("下限值", typeof(double));
            lData.Columns.Add("上限值", typeof(double));
            lData.Columns.Add("不合格处理", typeof(int));
            for (int i = 0; i < FList.Count; i++)
            {
                System.Data.DataRow rowItem = lData.NewRow();
                TSEQStepItem item = FList[i];
                rowItem[C_CSVCol_ModeFun_n] = (int)item.ModeFunc;
                rowItem[C_CSVCol_Range_n] = item.Range;
                rowItem[C_CSVCol_SetValue_n] = item.SetValue;
                rowItem[C_CSVCol_Rate1_n] = item.Rate1;
                rowItem[C_CSVCol_Rate2_n] = item.Rate2;
                rowItem[C_CSVCol_RangeTwo_n] = item.RangeTwo;
                rowItem[C_CSVCol_OnTime_n] = item.OnTime;
                rowItem[C_CSVCol_ChkLB_n] = (int)item.ChkLB;
                rowItem[C_CSVCol_ChkValueMin_n] = item.ChkMin;
                rowItem[C_CSVCol_ChkValueMax_n] = item.ChkMax;
                rowItem[C_CSVCol_ChkErrDo_n] = item.CheckErrDo;
                lData.Rows.Add(rowItem);
            }
            TCSVFile.SaveFile(lData, AFileName, true);
        }
    }
}
