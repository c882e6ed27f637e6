/*
 * Describes one step of an SEQ sequence and turns its fields into display text. LoadObj fills the
 * static text tables that DTModeFunc, DTCheckLB and DTCheckErrDo index into, so it must run before
 * any of them is called. The DT methods blank out fields that do not apply: a Rest step shows no
 * range or value, a mode that cannot ramp shows no slope, and a step with checking OFF shows no
 * failure action. TSEQStepItemList is the plain list TSEQFile keeps its steps in.
 */
using System;
using System.Collections.Generic;
using FenveDor;

namespace N6140.UIHost.SEQ
{
    // SEQ流程步单项的信息
    class TSEQStepItem
    {
        /// <summary>
        /// 固定的模式文字, in the order of the mode combo: CC, CV, CR, CP, Rest.
        /// </summary>
        public static string[] CAFModeFunctionStr;
        /// <summary>
        /// 检查项目的字符串说明, indexed by the integer value of TSEQ_CheckLB.
        /// </summary>
        public static string[] CAFCheckLBStr;
        /// <summary>
        /// 不合格处理, indexed by CheckErrDo.
        /// </summary>
        public static string[] CAFCheckErrDoStr;

        public static void LoadObj()
        {
            // Index 4 is the Rest entry, which DTModeFunc picks explicitly.
            CAFModeFunctionStr = new string[] { "CC", "CV", "CR", "CP", "Rest" };
            // Entries are placed by enum value, so the order of these lines does not matter.
            CAFCheckLBStr = new string[9];
            CAFCheckLBStr[(int)TSEQ_CheckLB.OFF] = "OFF";
            CAFCheckLBStr[(int)TSEQ_CheckLB.ChkV] = "电压";
            CAFCheckLBStr[(int)TSEQ_CheckLB.ChkA] = "电流";
            CAFCheckLBStr[(int)TSEQ_CheckLB.ChkW] = "功率";
            CAFCheckLBStr[(int)TSEQ_CheckLB.ChkVOut] = "电压Out";
            CAFCheckLBStr[(int)TSEQ_CheckLB.ChkAOut] = "电流Out";
            CAFCheckLBStr[(int)TSEQ_CheckLB.ChkWOut] = "功率Out";
            // CheckErrDo 0 shows 继续 and 1 shows 停止.
            CAFCheckErrDoStr = new string[] { "继续", "停止" };
        }

        /// <summary>
        /// A new step is CC on the large range (ID 2) for both ranges.
        /// </summary>
        public TSEQStepItem()
        {
            // Range and RangeTwo are IDs that _DTRangeID turns into text. The other fields start
            // at their type defaults.
            Range = 2;
            RangeTwo = 2;
        }

        public TSEQ_MF ModeFunc { get; set; }       // 模式功能
        public int Range { get; set; }              // 设定量程ID
        public double SetValue { get; set; }        // 设定值
        public double Rate1 { get; set; }           // 上升斜率
        public double Rate2 { get; set; }           // 下降斜率
        public double OnTime { get; set; }          // 单步延时
        public int RangeTwo { get; set; }           // 回显量程ID
        public TSEQ_CheckLB ChkLB { get; set; }     // 检查内容
        public double ChkMin { get; set; }          // 检查下限
        public double ChkMax { get; set; }          // 检查上限
        public int CheckErrDo { get; set; }         // 不合格处理

        /// <summary>
        /// Only the CC and CV steps ramp; CR, CP and Rest have no slope.
        /// </summary>
        public static bool CheckSlopeEnabled(TSEQ_MF AMF)
        {
            return AMF == TSEQ_MF.C_CC || AMF == TSEQ_MF.C_CV || AMF == TSEQ_MF.F_CC || AMF == TSEQ_MF.F_CV;
        }

        //单步延时单位
        public static string GetOnTimeDW(bool ABracket)
        {
            string ret = PubTypes.PutReplaceDWCaption("[TS]", "");
            if (ABracket)
            {
                ret = "(" + ret + ")";
            }
            return ret;
        }

        public string DTModeFunc()
        {
            if (ModeFunc == TSEQ_MF.Rest)
            {
                return CAFModeFunctionStr[4];
            }
            // The remainder by 4 folds the mode's integer value onto CC, CV, CR and CP, so two
            // modes whose values differ by a multiple of 4 show the same text. Rest is handled
            // above because a remainder by 4 never reaches index 4.
            return CAFModeFunctionStr[(int)ModeFunc % 4];
        }

        static string _DTRangeID(int AID)
        {
            // ID 1 is the small range. Every other ID, including the default 2, shows the large
            // range.
            return AID == 1 ? "小量程" : "大量程";
        }

        public string DTRange()
        {
            return ModeFunc == TSEQ_MF.Rest ? "" : _DTRangeID(Range);
        }

        public string DTRangeTwo()
        {
            return ModeFunc == TSEQ_MF.Rest ? "" : _DTRangeID(RangeTwo);
        }

        public string DTValue()
        {
            if (ModeFunc == TSEQ_MF.Rest)
            {
                return "";
            }
            // For example, SetValue 1.5 in a CC mode gives "1.5" followed by whatever
            // PutReplaceDWCaption makes of "[A]".
            return SetValue.ToString() + GetValueDW();
        }

        public string DTRate()
        {
            string ret = "";
            if (CheckSlopeEnabled(ModeFunc))
            {
                // Rise and fall slopes are joined by a semicolon, e.g. Rate1 0.5 and Rate2 1 give
                // "0.5;1".
                ret = Rate1.ToString() + ";" + Rate2.ToString();
            }
            return ret;
        }

        public string DTOnTime()
        {
            return OnTime.ToString();
        }

        /// <summary>
        /// For example "电压;1.5~3V"; OFF shows only its name.
        /// </summary>
        public string DTCheckLB()
        {
            string ret = CAFCheckLBStr[(int)ChkLB];
            if (ChkLB != TSEQ_CheckLB.OFF)
            {
                string ADW = "";
                // The Out variants share the unit of their plain counterpart.
                switch (ChkLB)
                {
                    case TSEQ_CheckLB.ChkV: case TSEQ_CheckLB.ChkVOut: ADW = "[V]"; break;
                    case TSEQ_CheckLB.ChkA: case TSEQ_CheckLB.ChkAOut: ADW = "[A]"; break;
                    case TSEQ_CheckLB.ChkW: case TSEQ_CheckLB.ChkWOut: ADW = "[W]"; break;
                }
                ret += ";" + ChkMin.ToString() + "~" + ChkMax.ToString() + PubTypes.PutReplaceDWCaption(ADW, "");
            }
            return ret;
        }

        public string DTCheckErrDo()
        {
            if (ChkLB == TSEQ_CheckLB.OFF)
            {
                return "";
            }
            // CheckErrDo indexes a two-entry table, so only 0 and 1 have text.
            return CAFCheckErrDoStr[CheckErrDo];
        }

        // 取值单位
        public string GetValueDW()
        {
            string ret = "";
            // Rest matches no case and passes an empty unit to PutReplaceDWCaption.
            switch (ModeFunc)
            {
                case TSEQ_MF.C_CC: case TSEQ_MF.F_CC: ret = "[A]"; break;
                case TSEQ_MF.C_CV: case TSEQ_MF.F_CV: ret = "[V]"; break;
                case TSEQ_MF.C_CR: case TSEQ_MF.F_CR: ret = "[R]"; break;
                case TSEQ_MF.C_CP: case TSEQ_MF.F_CP: ret = "[W]"; break;
            }
            return PubTypes.PutReplaceDWCaption(ret, "");
        }

        /// <summary>
        /// Copies every field, so a copied step does not share anything with its source.
        /// </summary>
        public void Assign(TSEQStepItem ASource)
        {
            ModeFunc = ASource.ModeFunc;
            Range = ASource.Range;
            SetValue = ASource.SetValue;
            Rate1 = ASource.Rate1;
            Rate2 = ASource.Rate2;
            OnTime = ASource.OnTime;
            RangeTwo = ASource.RangeTwo;
            ChkLB = ASource.ChkLB;
            ChkMin = ASource.ChkMin;
            ChkMax = ASource.ChkMax;
            CheckErrDo = ASource.CheckErrDo;
        }
    }

    // 流程步列表
    class TSEQStepItemList : List<TSEQStepItem>
    {
    }
}
